/*
 * Bobs the object: it rises at 0.25 units per second for 20 steps, sinks for 20, rests for 20, and
 * then repeats on a 61-step loop.
 */
using UnityEngine;

public class Float_6 : MonoBehaviour
{
    public int time_6_floats;
    // Start is called before the first frame update
    void Start()
    {
        // The integer Random.Range excludes its maximum, so the start value is 0-59. This puts
        // copies at different phases of the loop.
        time_6_floats = Random.Range(0, 60);//随机从0-60开始，让存在的感觉更明显
    }

    void FixedUpdate()
    {
        time_6_floats++;
        if (time_6_floats <= 20)
        {
            transform.Translate(new Vector3(0, 1, 0) * 0.25f * Time.deltaTime);
        }
        else if (time_6_floats > 20 && time_6_floats <= 40)
        {
            transform.Translate(new Vector3(0, 1, 0) * -0.25f * Time.deltaTime);
        }
        else if (time_6_floats > 60)
        {
            time_6_floats = 0;
        }
    }
}
