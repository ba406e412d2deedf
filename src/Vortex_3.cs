using UnityEngine;

public class Vortex_3 : MonoBehaviour
{
    public int rotateSpeed_3_vortex;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        // Speed is in degrees per second, scaled by the fixed timestep.
        transform.Rotate(Vector3.forward*rotateSpeed_3_vortex*Time.deltaTime);
    }
}
