/*
 * Makes an object bob: it rises for 20 fixed steps, sinks for 20, then pauses. A random starting
 * counter gives each object a different phase.
 */
using UnityEngine;

public class Float_1 : MonoBehaviour {
	
	public int time_1_floats;

	private void Start() {
		// The integer overload of Random.Range excludes its maximum, so the start is 0 to 59.
		time_1_floats = Random.Range (0, 60);
	}

	private void FixedUpdate() {
		time_1_floats++;
		if (time_1_floats <= 20) {
			gameObject.transform.Translate (new Vector3 (0f, 1f, 0f) * 0.25f * Time.deltaTime);
		} else if (time_1_floats > 20 && time_1_floats <= 40) {
			gameObject.transform.Translate (new Vector3 (0f, 1f, 0f) * -0.25f * Time.deltaTime);
		}else if(time_1_floats > 60){
			time_1_floats = 0;
		}
	}
}
