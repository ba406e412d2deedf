/*
 * A growing flash. It starts at scale 0.01, grows by 0.01 each physics step, and deactivates on
 * step 50, at scale 0.51.
 */
using UnityEngine;

public class Light_1 : MonoBehaviour {
    private int time_1_light;

    void Start()
    {
        gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0f);
    }

    private void FixedUpdate()
    {
        // The counter stops at 50. On the step it reaches 50, the object is deactivated.
        if (time_1_light < 50)
        {
            time_1_light++;
        }

        gameObject.transform.localScale += new Vector3(0.01f, 0.01f, 0f);

        if (time_1_light >= 50)
        {
            gameObject.SetActive(false);
        }
    }
}
