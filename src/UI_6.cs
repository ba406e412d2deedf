/*
 * Connects the level's on-screen buttons to the player and to Sleep_6. FixedUpdate only advances
 * two cooldown counters. Jump pushes the player's Rigidbody2D if 60 ticks have passed, and Sleep
 * starts a Sleep_6 flip if 120 ticks have passed. Left and right write Player_6's speed directly.
 * The pause handlers show or hide the pause panel, reload Game006, or load Game000 and clear
 * bingTuGO. Start adds checkpoints 1 to 6 from Date_0 into rank_6_ui.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_6 : MonoBehaviour
{
    public GameObject player_6_ui;       //声明角色
    public GameObject ui_6_ui;          //声明面板

    public GameObject StopImage_6_ui;       //声明暂停界面

    public int jumpForce_6_ui;            //声明跳跃力
    public bool fragmentok_6_ui = false;        //声明碎片是否完成

    public int rank_6_ui = 0;                       //声明段位

    private int jumpButtonCD_6_ui, sleepButtonCD_6_ui;
    private GameObject playerManager_6_ui;

    private Player_6 moveControl_6_ui;
    private Sleep_6 sleepControl_6_ui;
    private Date_0 rankControl_6_ui;

    // Use this for initialization
    void Start()
    {
        // Starting at 100 makes jump usable at once, while sleep needs 20 more ticks to reach 120.
        jumpButtonCD_6_ui = 100;
        sleepButtonCD_6_ui = 100;

        moveControl_6_ui = player_6_ui.gameObject.GetComponent<Player_6>();
        // ui_6_ui must carry a Sleep_6, and the player must carry a Player_6; both are read
        // without a null check.
        sleepControl_6_ui = ui_6_ui.gameObject.GetComponent<Sleep_6>();
        playerManager_6_ui = GameObject.Find("PlayerManager");
        rankControl_6_ui = playerManager_6_ui.gameObject.GetComponent<Date_0>();

        // The rank is computed only once, in Start, so a checkpoint set later in this scene does
        // not change it.
        rank_6_ui = rankControl_6_ui.checkpoint_1 + rankControl_6_ui.checkpoint_2 + rankControl_6_ui.checkpoint_3
            + rankControl_6_ui.checkpoint_4 + rankControl_6_ui.checkpoint_5 + rankControl_6_ui.checkpoint_6;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //按钮CD
        jumpButtonCD_6_ui++;
        sleepButtonCD_6_ui++;
    }

    //右按钮
    public void RightButton_6()
    {
        // While Player_6 is enabled, its FixedUpdate rewrites this speed from its own buttons on
        // every tick, so this value lasts at most until the next physics tick.
        moveControl_6_ui.moveSpeedApply_6_player = moveControl_6_ui.moveSpeed_6_player;
    }

    //左按钮
    public void LeftButton_6()
    {
        moveControl_6_ui.moveSpeedApply_6_player = moveControl_6_ui.moveSpeed_6_player * -1;
    }

    //跳跃按钮
    public void JumpButton_6()
    {
        if(jumpButtonCD_6_ui >= 60)
        {
            // The force uses this UI object's up direction, not the player's.
            player_6_ui.GetComponent<Rigidbody2D>().AddForce(transform.up * jumpForce_6_ui);
            jumpButtonCD_6_ui = 0;
        }
    }

    //睡眠按钮
    public void SleepButton_6()
    {
        if(sleepButtonCD_6_ui >= 120)
        {
            // Zeroing the alpha and the counter restarts Sleep_6's overlay fade and its flip
            // window. If sides holds neither 0 nor 1, nothing toggles but the cooldown is still
            // used.
            sleepControl_6_ui.alpha_6_sleep = 0;
            if (sleepControl_6_ui.sides_6_sleep == 1)
            {
                sleepControl_6_ui.sides_6_sleep = 0;
                sleepControl_6_ui.rotateTime_6_sleep = 0;
            }
            else if(sleepControl_6_ui.sides_6_sleep == 0)
            {
                sleepControl_6_ui.sides_6_sleep = 1;
                sleepControl_6_ui.rotateTime_6_sleep = 0;
            }
            sleepButtonCD_6_ui = 0;
        }
    }

    #region 暂停面板按钮
    public void StopButton_6()
    {
        StopImage_6_ui.gameObject.SetActive(true);
    }

    public void StopQuitButton_6()
    {
        StopImage_6_ui.gameObject.SetActive(false);
    }

    public void StopAgainButton_6()
    {
        // Reloading the scene discards this scene's progress and restarts its scripts' Start
        // methods.
        SceneManager.LoadScene("Game006");
    }

    public void StopGoButton_6()
    {
        SceneManager.LoadScene("Game000");
        // LoadScene completes at a later frame, so this line still runs on the current Date_0.
        rankControl_6_ui.bingTuGO = false;
    }
    #endregion
}
