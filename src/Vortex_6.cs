using UnityEngine;

public class Vortex_6 : MonoBehaviour
{
    public int rotateSpeed_6_vortex;          //声明旋转速度
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Speed is in degrees per second, scaled by the physics step.
        transform.Rotate(Vector3.forward * rotateSpeed_6_vortex * Time.deltaTime);
    }
}
