/*
 * Grows a ring from scale 0.01 by 0.01 each physics step and hides it after 50 steps. On the 50th
 * step, the scale reaches 0.51 just before the object is deactivated.
 */
using UnityEngine;

public class Light_4 : MonoBehaviour
{
    //声明变量
    //光环存在时间
    int time_4_light = 0;

    void Start()
    {
        //初始化大小
        gameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0);
    }
    void FixedUpdate()
    {
        //时间计数器
        if (time_4_light < 50)
        {
            // The counter stops at 50 and is not reset; if the object is re-enabled, it grows one
            // more step and hides again at once.
            time_4_light++;
        }
        //变大
        gameObject.transform.localScale += new Vector3(0.01f, 0.01f, 0);
        //隐藏
        if (time_4_light >= 50)
        {
            gameObject.SetActive(false);
        }
    }
}
