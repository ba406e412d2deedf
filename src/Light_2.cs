/*
 * An expanding flash. Its scale starts at 0.01 and rises 0.01 per physics step, and it deactivates
 * after 50 steps at 0.51.
 */
using UnityEngine;

public class Light_2 : MonoBehaviour {
    private int time_2_light;

    void Start()
    {
        gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0f);
    }

    private void FixedUpdate()
    {
        // Capped at 50. Reaching 50 triggers the deactivation below on the same step.
        if (time_2_light < 50)
        {
            time_2_light++;
        }

        gameObject.transform.localScale += new Vector3(0.01f, 0.01f, 0f);

        if (time_2_light >= 50)
        {
            gameObject.SetActive(false);
        }
    }
}
