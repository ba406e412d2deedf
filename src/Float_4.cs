/*
 * Bobs the object up and down on a loop counted in physics steps, and each instance starts at a
 * random phase from 0 to 59.
 */
using UnityEngine;

public class Float_4 : MonoBehaviour
{
    public int time_4_floats;

    // Start is called before the first frame update
    void Start()
    {
        time_4_floats = Random.Range(0,60);
    }

    private void FixedUpdate()
    {
        time_4_floats ++;
        // Counter values 1–20 move up and 21–40 move down by the same amount, 41–60 pause, and 61
        // resets to 0, so a full cycle is 61 steps.
        if(time_4_floats<=20)
        {
            transform.Translate(Vector3.up * 0.25f * Time.deltaTime);
        }
        else if(time_4_floats > 20 && time_4_floats <=40)
        {
            transform.Translate(Vector3.up * -0.25f * Time.deltaTime);
        }
        else if (time_4_floats > 60)
        {
            time_4_floats = 0;
        }
    }
}
