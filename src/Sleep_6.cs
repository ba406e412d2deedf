/*
 * Plays the flip between the upper and lower terrain. UI_6.SleepButton_6 toggles sides_6_sleep and
 * zeroes alpha_6_sleep and rotateTime_6_sleep. This script counts physics ticks from there. While
 * the count is within 9000/rotateSpeed ticks, it hides the canvas, shows the target side's
 * background, fades in its sleep overlay, and grows and speeds up the vortex. On the single tick
 * after that window, it hides the overlays and vortex and resets the vortex. It then zeroes the
 * rotation of the terrain being switched off, swaps which terrain is active, reopens the canvas
 * and mirrors the player through RenSleep_6_sleep.
 */
using UnityEngine;

public class Sleep_6 : MonoBehaviour
{
    public GameObject player_6_sleep;       //声明角色
    public GameObject terrain_up_6_sleep;               //声明上地形
    public GameObject terrain_down_6_sleep;             //声明下地形
    public GameObject background_sleep_black_6_sleep;              //声明睡黑背景
    public GameObject background_sleep_white_6_sleep;              //声明睡白背景
    public GameObject background_black_6_sleep;             //声明黑背景
    public GameObject background_white_6_sleep;              //声明白背景
    public GameObject vortexBackground_6_sleep;             //声明漩涡背景
    public GameObject canvas_6_sleep;               //声明画布

    private Vector3 player_position_6_sleep;        //声明角色位置
    /// <summary>
    /// After a toggle, 0 means the flip lands on terrain_down and 1 means it lands back on
    /// terrain_up.
    /// </summary>
    public int sides_6_sleep = 1;                   //声明旋转改变面，0为白，1为黑

    /// <summary>
    /// rotateSpeed_6_sleep sets the length of the window by integer division. For example, 90 gives
    /// 100 ticks and 7 gives 1285. A value of 0 would throw DivideByZeroException on every tick.
    /// </summary>
    public int rotateSpeed_6_sleep;
    public int rotateTime_6_sleep;

    /// <summary>
    /// This is public so UI_6 can reset it to 0 at the start of each flip.
    /// </summary>
    public float alpha_6_sleep;             //声明睡背景透明度
    private float x_6_sleep, y_6_sleep;

    private Vortex_6 speedControl_6_sleep;

    // Use this for initialization
    void Start()
    {
        //旋转计时
        rotateTime_6_sleep = 500000;

        //关闭下地形
        terrain_down_6_sleep.gameObject.SetActive(false);

        //声明旋转
        speedControl_6_sleep = vortexBackground_6_sleep.gameObject.GetComponent<Vortex_6>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //旋转计时
        rotateTime_6_sleep++;

        //锁住人物计时
        if (rotateTime_6_sleep <= 9000 / rotateSpeed_6_sleep)
        {
            //关画布
            canvas_6_sleep.SetActive(false);

            //睡白背景增
            alpha_6_sleep += 0.01f;

            //白到黑
            if (sides_6_sleep == 0)
            {
                //白背景激活
                background_white_6_sleep.gameObject.SetActive(true);
                background_black_6_sleep.gameObject.SetActive(false);

                //睡眠激活睡眠白背景
                background_sleep_white_6_sleep.gameObject.SetActive(true);
                // The overlay's alpha grows by 0.01 per tick from 0. With a 100-tick window, it
                // reaches about 1 on the last tick.
                background_sleep_white_6_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_sleep);

                //漩涡
                vortexBackground_6_sleep.gameObject.SetActive(true);
                // The vortex grows by 0.8 per tick and spins 4 degrees per second faster each
                // tick. For example, over 100 ticks it gains 80 in scale and 400 in speed.
                vortexBackground_6_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);
                speedControl_6_sleep.rotateSpeed_6_vortex += 4;
            }
            //黑到白
            else if (sides_6_sleep == 1)
            {
                //黑背景激活
                background_white_6_sleep.gameObject.SetActive(false);
                background_black_6_sleep.gameObject.SetActive(true);

                //睡眠激活睡黑背景
                background_sleep_black_6_sleep.gameObject.SetActive(true);
                background_sleep_black_6_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_sleep);

                //漩涡
                vortexBackground_6_sleep.gameObject.SetActive(true);
                vortexBackground_6_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);
                speedControl_6_sleep.rotateSpeed_6_vortex += 4;
            }

        }
        //结束锁定
        else if(rotateTime_6_sleep == 9000/rotateSpeed_6_sleep + 1)
        {
            //关睡眠背景
            background_sleep_black_6_sleep.gameObject.SetActive(false);
            background_sleep_white_6_sleep.gameObject.SetActive(false);

            vortexBackground_6_sleep.gameObject.SetActive(false);
            // These resets give every flip the same vortex starting point of scale 1 and speed
            // 600.
            vortexBackground_6_sleep.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            speedControl_6_sleep.rotateSpeed_6_vortex = 600;

            // The terrain being hidden has its rotation zeroed first, so it is upright when it is
            // next shown.
            if (sides_6_sleep == 0)
            {
                //返回初始角度
                terrain_up_6_sleep.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

                //切换地形
                terrain_up_6_sleep.SetActive(false);
                terrain_down_6_sleep.SetActive(true);

                //开画布
                canvas_6_sleep.SetActive(true);

                //人物位置变换
                RenSleep_6_sleep();
            }
            else if (sides_6_sleep == 1)
            {
                //返回初始角度
                terrain_down_6_sleep.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

                //切换地形
                terrain_down_6_sleep.SetActive(false);
                terrain_up_6_sleep.SetActive(true);
                //开画布
                canvas_6_sleep.SetActive(true);

                //人物位置变换
                RenSleep_6_sleep();
            }

        }
    }

    /// <summary>
    /// Mirrors the player's position through a fixed point. Working it out, x becomes -x - 0.011
    /// and y becomes 0.75 - y. For example, (2, 1) maps to (-2.011, -0.25). The z value comes from
    /// the field, which is never set, so z ends at 0.
    /// </summary>
    public void RenSleep_6_sleep()
    {
        // Both branches apply the same mapping, so the result does not depend on the side.
        if (sides_6_sleep == 1)
        {
            x_6_sleep = player_6_sleep.transform.position.x - -8.889f;
            y_6_sleep = 10.08f - (player_6_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_6_sleep.x = -x_6_sleep + 8.878f;
            player_position_6_sleep.y = y_6_sleep - 5.04f - 5.04f;
            player_6_sleep.transform.position = player_position_6_sleep;
        }
        else if (sides_6_sleep == 0)
        {
            x_6_sleep = player_6_sleep.transform.position.x - -8.889f;
            y_6_sleep = 10.08f - (player_6_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_6_sleep.x = -x_6_sleep + 8.878f;
            player_position_6_sleep.y = y_6_sleep - 5.04f - 5.04f;
            player_6_sleep.transform.position = player_position_6_sleep;
        }
    }
}
