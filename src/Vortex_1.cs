/*
 * Spins the object about z at rotateSpeed_1_vortex degrees per second, a speed Sleep_1 raises and
 * resets.
 */
using UnityEngine;

public class Vortex_1 : MonoBehaviour {
    public int rotateSpeed_1_vortex;

    void Start () {
		
	}
	
	void FixedUpdate () {
        transform.Rotate(new Vector3(0f,0f,1f) * rotateSpeed_1_vortex * Time.deltaTime);
	}
}
