using UnityEngine;

/// <summary>
/// Grows from 0.01 scale by 0.01 per step and hides itself after 50 steps.
/// </summary>
public class Light_6 : MonoBehaviour
{
    private int time_6_light;
    // Use this for initialization
    void Start()
    {
        //遮光物体变大
        gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0f);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (time_6_light < 50)
        {
            time_6_light++;
        }

        //遮光物体继续变大
        gameObject.transform.localScale += new Vector3(0.01f, 0.01f, 0f);

        if(time_6_light >= 50)
        {
            gameObject.SetActive(false);
        }
    }
}
