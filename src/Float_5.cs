/*
 * Bobs a piece up and down on a 61-step cycle. Each piece starts at a random offset so pieces
 * don't move in sync.
 */
using UnityEngine;

public class Float_5 : MonoBehaviour
{
    //声明变量
    //随机漂浮时间
    public int time_5_floats;

    void Start()
    {
        //随机每部分浮动
        //初始化时间
        time_5_floats = Random.Range(0, 60);
    }

    void FixedUpdate()
    {
        // Steps up to 20 rise, 21–40 sink by the same amount, 41–60 hold still, and above 60 the
        // counter goes back to 0.
        time_5_floats++;
        //0-20 向上浮动
        if (time_5_floats <= 20)
        {
            transform.Translate(new Vector3(0, 1, 0) * 0.25f * Time.deltaTime);
        }
        //21-40 向下浮动
        else if (time_5_floats > 20 && time_5_floats <= 40)
        {
            transform.Translate(new Vector3(0, 1, 0) * -0.25f * Time.deltaTime);
        }
        else if (time_5_floats > 60)
        {
            time_5_floats = 0;
        }

    }
}
