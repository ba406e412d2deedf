/*
 * Button handlers for level 1's UI: movement, a jump and a side flip with cooldowns counted in
 * physics steps, plus the pause panel and scene buttons. Start caches Player_1, Sleep_1 and the
 * shared Date_0, and sets the rank to the sum of the six checkpoints. FixedUpdate only advances
 * the two cooldown counters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_1 : MonoBehaviour {
    public GameObject player_1_ui;
    public GameObject ui_1_ui;
    public GameObject StopImage_1_ui;

    public int jumpForce_1_ui;

    public bool fragmentok_1_ui;
    public int rank_1_ui;

    private int jumpButtonCD_1_ui;
    private int sleepButtonCD_1_ui;

    private GameObject playerManager_1_ui; //目标物体

    private Player_1 moveControl_1_ui;
    private Sleep_1 sleepControl_1_ui;
    private Date_0 rankControl_1_ui;

    void Start () {
        // Starting at 100 lets a jump (60) fire right away and a flip (120) after 20 steps.
        jumpButtonCD_1_ui = 100;
        sleepButtonCD_1_ui = 100;

        moveControl_1_ui = player_1_ui.gameObject.GetComponent<Player_1>();
        sleepControl_1_ui = ui_1_ui.gameObject.GetComponent<Sleep_1>();

        playerManager_1_ui = GameObject.Find("PlayerManager");
        rankControl_1_ui = playerManager_1_ui.gameObject.GetComponent<Date_0>();

        // For example, checkpoints 1, 1, 0, 0, 0 and 0 give a rank of 2.
        rank_1_ui = rankControl_1_ui.checkpoint_1 + rankControl_1_ui.checkpoint_2 + rankControl_1_ui.checkpoint_3
                + rankControl_1_ui.checkpoint_4 + rankControl_1_ui.checkpoint_5 + rankControl_1_ui.checkpoint_6;
    }
	
	void FixedUpdate () {
        jumpButtonCD_1_ui++;
        sleepButtonCD_1_ui++;
    }

    public void RightButton_1()
    {
        // Player_1.FixedUpdate rebuilds moveSpeedApply from its own buttons, so this value holds
        // only until the next step.
        moveControl_1_ui.moveSpeedApply_1_player = moveControl_1_ui.moveSpeed_1_player;
    }

    public void LeftButton_1()
    {
        moveControl_1_ui.moveSpeedApply_1_player = moveControl_1_ui.moveSpeed_1_player * -1;
    }

    public void JumpButton_1()
    {
        // 60-step cooldown. The force points along this UI object's up vector, scaled by
        // jumpForce_1_ui.
        if (jumpButtonCD_1_ui >= 60)
        {
            player_1_ui.GetComponent<Rigidbody2D>().AddForce(transform.up * jumpForce_1_ui);

            jumpButtonCD_1_ui = 0;
        }
    }

    public void SleepButton_1()
    {
        // The flip zeroes Sleep_1's alpha and counter, which starts its transition. The flip is
        // allowed once every 120 steps.
        if (sleepButtonCD_1_ui >= 120)
        {
            sleepControl_1_ui.alpha_1_sleep = 0;
            // The else-if keeps the value just set to 0 from being flipped straight back to 1 in
            // the same call.
            if (sleepControl_1_ui.sides_1_sleep == 1)
            {
                sleepControl_1_ui.sides_1_sleep = 0;
                sleepControl_1_ui.rotateTime_1_sleep = 0;
            }
            else if (sleepControl_1_ui.sides_1_sleep == 0)
            {
                sleepControl_1_ui.sides_1_sleep = 1;
                sleepControl_1_ui.rotateTime_1_sleep = 0;
            }

            sleepButtonCD_1_ui = 0;
        }
    }

    public void StopButton_1() //踩暂停按钮
    {
        StopImage_1_ui.gameObject.SetActive(true);
    }

    public void StopQuitButton_1() //踩退出按钮
    {
        StopImage_1_ui.gameObject.SetActive(false);
    }

    public void StopAgainButton_1() //踩再试一次按钮
    {
        SceneManager.LoadScene("Game001"); //切换场景
    }

    public void StopGoButton_1() //踩出去按钮
    {
        // LoadScene does not end this method, so bingTuGO is still cleared. Go_2 reads that flag
        // to choose its target scene.
        SceneManager.LoadScene("Game000"); //切换场景

        rankControl_1_ui.bingTuGO = false;
    }
}
