/*
 * Bobs the object on a 60-step cycle: it rises for steps up to 20, sinks for steps 21 to 40, rests
 * until the counter passes 60, then restarts.
 */
using UnityEngine;

public class Float_2 : MonoBehaviour {
    public int time_2_floats;

	// Use this for initialization
	void Start () {
        // The integer Random.Range excludes 60, so each object starts at a phase from 0 to 59 and
        // floats out of step with the others.
        time_2_floats = Random.Range(0, 60);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        time_2_floats++;

        // The rise and the fall are equal (20 steps at 0.25 units/s each way), so every full cycle
        // ends at the height where it began.
        if (time_2_floats <= 20)
        {
            transform.Translate(new Vector3(0, 1, 0) * 0.25f * Time.deltaTime);
        }
        else if (time_2_floats > 20 && time_2_floats <= 40)
        {
            transform.Translate(new Vector3(0, 1, 0) * -0.25f * Time.deltaTime);
        }
        else if(time_2_floats > 60)
        {
            time_2_floats = 0;
        }
	}
}
