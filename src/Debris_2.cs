/*
 * Each physics step, shows or hides the two up-box objects according to Sleep_2's side value. When
 * its public flag is set, it also schedules the upper box's Rigidbody2D for removal after 2.5
 * seconds.
 */
using UnityEngine;

public class Debris_2 : MonoBehaviour {
    public GameObject ui_2_debris;
    public GameObject box_up_up_2_debris;
    public GameObject box_up_down_2_debris;

    public bool destroryBoxRigidbody2D_2_debris = false;

    private Sleep_2 sleepControl;

    void Start () {
        sleepControl = ui_2_debris.gameObject.GetComponent<Sleep_2>();
    }
	
	void FixedUpdate () {
		// Side 1 shows both boxes and side 0 hides them. Any other value leaves them as they were.
		if(sleepControl.sides_2_sleep == 1)
        {
            box_up_down_2_debris.gameObject.SetActive(true);
            box_up_up_2_debris.gameObject.SetActive(true);
        }
        else if (sleepControl.sides_2_sleep == 0)
        {
            box_up_down_2_debris.gameObject.SetActive(false);
            box_up_up_2_debris.gameObject.SetActive(false);
        }

        if (destroryBoxRigidbody2D_2_debris == true)
        {
            // The delayed Destroy removes only the Rigidbody2D component, not the box. Clearing
            // the flag right after keeps the removal from being scheduled again on every later
            // step.
            Destroy(box_up_up_2_debris.GetComponent<Rigidbody2D>(), 2.5f);
            destroryBoxRigidbody2D_2_debris = false;
        }
    }

}
