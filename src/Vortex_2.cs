/*
 * Spins the object about its z axis each physics step at rotateSpeed_2_vortex degrees per second;
 * Sleep_2 raises that speed during a flip and then resets it to 600.
 */
using UnityEngine;

public class Vortex_2 : MonoBehaviour
{
    public int rotateSpeed_2_vortex;
    private void Start()
    {
        
    }
    private void FixedUpdate()
    {
        transform.Rotate (new Vector3 (0, 0, 1) * rotateSpeed_2_vortex * Time.deltaTime);
    }
}
