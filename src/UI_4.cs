/*
 * Drives the level's buttons and pause screen. Start looks up Player_4, Sleep_4, Box_4 and Date_0,
 * and sums six checkpoints into rank_4_ui. Each physics step advances two cooldown counters. The
 * jump and sleep handlers fire only when their counter is high enough, then reset it. The move
 * handlers write the player's speed directly, the sleep handler starts Sleep_4's flip, and the
 * pause handlers show or hide the pause image or load a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_4 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_4_ui;
    //暂停
    public GameObject ui_4_ui;
    //盒子
    public GameObject box_region_3_ui;
    //暂停界面
    public GameObject StopImage_4_ui;
    //跳跃力度
    public int jumpForce_4_ui;
    //跳跃间隔
    int jumpButtonCD_4_ui;
    //睡眠间隔
    int sleepButtonCD_4_ui;
    //角色管理
    public int rank_4_ui;
    GameObject playerManager_4_ui;
    //盒子
    Box_4 boxControl_4_ui;
    //角色控制器
    Player_4 moveControl_4_ui;
    //陆地睡眠渲染系数
    Sleep_4 sleepControl_4_ui;
    //人物管理系数
    Date_0 rankControl_4_ui;


    void Start()
    {
        //场景初始化开始 场景应用
        jumpButtonCD_4_ui = 100;
        sleepButtonCD_4_ui = 100;
        //获取角色的组件
        moveControl_4_ui = player_4_ui.gameObject.GetComponent<Player_4>();
        //获取睡眠的组件
        sleepControl_4_ui = ui_4_ui.gameObject.GetComponent<Sleep_4>();
        //获取盒子的组件
        boxControl_4_ui = box_region_3_ui.gameObject.GetComponent<Box_4>();
        //查找角色管理表
        playerManager_4_ui = GameObject.Find("PlayerManager");
        //获取PlayerData编写的脚本
        rankControl_4_ui = playerManager_4_ui.gameObject.GetComponent<Date_0>();
        //在PlayerData文件中查找排名
        rank_4_ui = rankControl_4_ui.checkpoint_1 + rankControl_4_ui.checkpoint_2 + rankControl_4_ui.checkpoint_3 + rankControl_4_ui.checkpoint_4 + rankControl_4_ui.checkpoint_5 + rankControl_4_ui.checkpoint_6;
        //场景初始化结束
    }

    void FixedUpdate()
    {
        //时间计数器
        jumpButtonCD_4_ui++;
        sleepButtonCD_4_ui++;
    }
    //右侧按钮被按下时
    public void RightButton_4()
    {
        // Player_4's FixedUpdate recomputes this speed from its own button states every step, so
        // this write lasts only until then.
        moveControl_4_ui.moveSpeedApply_4_player = moveControl_4_ui.moveSpeed_4_player;
    }
    public void LeftButton_4()
    {
        moveControl_4_ui.moveSpeedApply_4_player = moveControl_4_ui.moveSpeed_4_player * -1;
    }
    //跳跃按钮被按下时
    public void JumpButton_4()
    {
        if (jumpButtonCD_4_ui >= 60)
        {
            // The force uses this UI object's up axis, not the player's, and is applied only after
            // at least 60 steps since the last jump.
            player_4_ui.GetComponent<Rigidbody2D>().AddForce(transform.up * jumpForce_4_ui);
            jumpButtonCD_4_ui = 0;
        }
    }
    //睡眠按钮被按下时
    public void SleepButton_4()
    {
        // Sleep needs 120 steps since the last use and the box flag from Box_4 to be true.
        if (sleepButtonCD_4_ui >= 120 && boxControl_4_ui.isrunning_3_box)
        {
            sleepControl_4_ui.alpha_4_sleep = 0f;
            //睡眠候有渲染
            if (sleepControl_4_ui.sides_4_sleep == 1)
            {
                // Flipping the side and zeroing the timer restarts Sleep_4's effect window toward
                // the other side; its alpha was just reset to 0 so the overlay fades in from
                // clear.
                sleepControl_4_ui.sides_4_sleep = 0;
                sleepControl_4_ui.rotateTime_4_sleep = 0;
            }
            else if (sleepControl_4_ui.sides_4_sleep == 0)
            {
                sleepControl_4_ui.sides_4_sleep = 1;
                sleepControl_4_ui.rotateTime_4_sleep = 0;
            }
            sleepButtonCD_4_ui = 0;
        }
    }
    //UI界面启动暂停
    public void StopButton_4()
    {
        StopImage_4_ui.gameObject.SetActive(true);
    }
    public void StopQuitButton_4()
    {
        StopImage_4_ui.gameObject.SetActive(false);
    }
    //重新开始当前场景
    public void StopAgainButton_4()
    {
        SceneManager.LoadScene("Game004");
    }
    //回到主界面
    public void StopGoButton_4()
    {
        SceneManager.LoadScene("Game000");
        // LoadScene without additive mode finishes loading later in the frame, so this line still
        // runs and clears bingTuGO in Date_0.
        rankControl_4_ui.bingTuGO = false;
    }
}
