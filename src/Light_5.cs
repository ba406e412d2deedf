/*
 * Grows a backdrop from 0.01 scale by 0.01 per physics step and deactivates it after 50 steps,
 * when the scale is about 0.51.
 */
using UnityEngine;

public class Light_5 : MonoBehaviour
{
    //让背景笼罩效果
    private int time_5_light = 0;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0f);
    }

    void FixedUpdate()
    {
        // Start runs only once, so neither the counter nor the scale is reset if the object is
        // enabled again.
        if (time_5_light < 50)
        {
            time_5_light++;
        }
        gameObject.transform.localScale += new Vector3(0.01f, 0.01f, 0f);
        if (time_5_light >= 50)
        {
            gameObject.SetActive(false);
        }
    }
}
