/*
 * Plays a flip effect that swaps the upper and lower terrain and mirrors the player to the other
 * side. UI_4 starts it by flipping sides_4_sleep and setting rotateTime_4_sleep to 0. For 9000 /
 * rotateSpeed_4_sleep steps (integer division), the effect fades in a black or white overlay and
 * grows and speeds up the vortex. One step later, it resets the vortex, swaps the terrains and
 * calls RenSleep_4_sleep. rotateSpeed_4_sleep must be non-zero.
 */
using UnityEngine;

public class Sleep_4 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_4_sleep;
    //上陆地
    public GameObject terrain_up_4_sleep;
    //下陆地
    public GameObject terrain_down_4_sleep;
    //背景特效黑色
    public GameObject background_sleep_black_4_sleep;
    //背景特效白色
    public GameObject background_sleep_white_4_sleep;
    //背景黑色
    public GameObject background_black_4_sleep;
    //背景白色
    public GameObject background_white_4_sleep;
    //漩涡背景
    public GameObject vortexBackground_4_sleep;
    //画布
    public GameObject canvas_4_sleep;
    //角色坐标
    Vector3 player_position_4_sleep;
    //判断左右
    public int sides_4_sleep = 1;
    //背景特效旋转速度 两侧切换速度
    //上旋转速度
    public int rotateSpeed_4_sleep;
    //上旋转时间
    public int rotateTime_4_sleep;
    //背景特效淡出
    public float alpha_4_sleep;
    //角色旋转坐标的变化量
    float x_4_sleep;
    float y_4_sleep;
    //漩涡特效
    Vortex_4 speedControl_4_sleep;

    void Start()
    {
        // A huge starting count keeps both branches idle until UI_4 resets it to 0.
        rotateTime_4_sleep = 500000;
        terrain_down_4_sleep.gameObject.SetActive(false);
        speedControl_4_sleep = vortexBackground_4_sleep.gameObject.GetComponent<Vortex_4>();
    }
    void FixedUpdate()
    {
        // Example: with rotateSpeed_4_sleep 100, steps 1–90 run the effect and step 91 does the
        // swap. After that, neither branch runs until the next reset.
        rotateTime_4_sleep++;
        //上旋转时间
        if (rotateTime_4_sleep <= 9000 / rotateSpeed_4_sleep)
        {
            //开始漩涡遮罩 加速停止
            canvas_4_sleep.SetActive(false);
            //白色
            alpha_4_sleep += 0.01f;
            // 将能透视的组件全部设置成true
            if (sides_4_sleep == 0)
            {
                background_white_4_sleep.gameObject.SetActive(true);
                background_black_4_sleep.gameObject.SetActive(false);
                background_sleep_white_4_sleep.gameObject.SetActive(true);
                background_sleep_white_4_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_sleep);
                //漩涡特效
                vortexBackground_4_sleep.gameObject.SetActive(true);
                vortexBackground_4_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);
                speedControl_4_sleep.rotateSpeed_4_vortex += 4;
            }
            //黑色
            else if (sides_4_sleep == 1)
            {
                background_white_4_sleep.gameObject.SetActive(false);
                background_black_4_sleep.gameObject.SetActive(true);
                background_sleep_black_4_sleep.gameObject.SetActive(true);
                background_sleep_black_4_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_sleep);
                //漩涡特效
                vortexBackground_4_sleep.gameObject.SetActive(true);
                vortexBackground_4_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);
                speedControl_4_sleep.rotateSpeed_4_vortex += 4;
            }
        }
        //上旋转时间
        else if (rotateTime_4_sleep == 9000 / rotateSpeed_4_sleep + 1)
        {
            //关闭背景特效
            background_sleep_black_4_sleep.gameObject.SetActive(false);
            background_sleep_white_4_sleep.gameObject.SetActive(false);
            //漩涡
            vortexBackground_4_sleep.gameObject.SetActive(false);
            // Vortex scale and speed return to 1 and 600, so the next effect starts from the same
            // values.
            vortexBackground_4_sleep.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            speedControl_4_sleep.rotateSpeed_4_vortex = 600;
            // 判断默认
            if (sides_4_sleep == 0)
            {
                // Side 0 shows the lower terrain and hides the upper one; side 1 does the reverse.
                // The terrain being hidden has its rotation reset to zero first.
                terrain_up_4_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0f));
                terrain_up_4_sleep.SetActive(false);
                terrain_down_4_sleep.SetActive(true);
                //启用漩涡遮罩 加速停止
                canvas_4_sleep.SetActive(true);
                //调用渲染睡眠事件
                RenSleep_4_sleep();
            }
            else if (sides_4_sleep == 1)
            {
                terrain_down_4_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0f));
                terrain_down_4_sleep.SetActive(false);
                terrain_up_4_sleep.SetActive(true);
                //启用漩涡遮罩 加速停止
                canvas_4_sleep.SetActive(true);
                //调用渲染睡眠事件
                RenSleep_4_sleep();
            }
        }
    }
    //渲染睡眠事件
    public void RenSleep_4_sleep()
    {
        if (sides_4_sleep == 1)
        {
            //渲染旋转
            x_4_sleep = player_4_sleep.transform.position.x - (-8.889f);
            // The mirror works out to x' = −x − 0.011 and y' = 0.75 − y; for example, a player at
            // (2, 1) moves to (−2.011, −0.25).
            y_4_sleep = 10.08f - (player_4_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_4_sleep.x = -(x_4_sleep) + 8.878f;
            player_position_4_sleep.y = (y_4_sleep) - 5.04f - 5.04f;
            // The z of player_position_4_sleep is never assigned, so it stays 0 and the player's z
            // is set to 0.
            player_4_sleep.transform.position = player_position_4_sleep;
        }
        else if (sides_4_sleep == 0)
        {
            //渲染旋转
            x_4_sleep = player_4_sleep.transform.position.x - (-8.889f);
            // This branch uses the same formula as side 1, so the mirror is the same on either
            // side.
            y_4_sleep = 10.08f - (player_4_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_4_sleep.x = -(x_4_sleep) + 8.878f;
            player_position_4_sleep.y = (y_4_sleep) - 5.04f - 5.04f;
            player_4_sleep.transform.position = player_position_4_sleep;
        }
    }
}
