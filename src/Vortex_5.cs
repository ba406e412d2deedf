using UnityEngine;

/// <summary>
/// Spins at rotateSpeed_5_vortex degrees per second, a value Sleep_5 changes.
/// </summary>
public class Vortex_5 : MonoBehaviour
{
    public int rotateSpeed_5_vortex;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_5_vortex * Time.deltaTime);
    }
}
