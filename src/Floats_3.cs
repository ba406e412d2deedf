/*
 * Bobs the object on a 61-step cycle: it rises for steps 1–20, sinks at the same 0.25 units/s for
 * steps 21–40, and holds still for 41–61 before the counter resets to 0.
 */
using UnityEngine;

public class Floats_3 : MonoBehaviour
{
    public int time_3_floats;
    private void Start()
    {
        // A random starting phase from 0 to 59 keeps several floating objects out of step with
        // each other.
        time_3_floats = Random.Range(0,60);
    }
    private void FixedUpdate()
    {
        time_3_floats ++;   //时间计时
        if(time_3_floats<=20)
        {
            transform.Translate(new Vector3(0,1,0) * 0.25f * Time.deltaTime);      //上
        }      
        else if(time_3_floats>20&&time_3_floats<=40)
        {
            transform.Translate(new Vector3(0,1,0) * -0.25f * Time.deltaTime);      //下
        }         
        else if(time_3_floats>60)
        time_3_floats = 0;
    }
}
