/*
 * Button handlers for this stage: move, jump, flip, pause panel, restart and return to menu. Two
 * counters rise by one each physics step and act as cooldowns, with 60 steps for jump and 120 for
 * flip. The rank is set once at start as the sum of the six checkpoint values in PlayerManager's
 * Date_0.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class UI_5 : MonoBehaviour
{
    public GameObject player_5_ui;
    public GameObject ui_5_ui;
    public GameObject StopImage_5_ui;
    public int jumpForce_5_ui;
    public int rank_5_ui;
    int jumpButtonCD_5_ui;
    int sleepButtonCD_5_ui;
    private GameObject playerManager_5_ui;
    private Player_5 moveControl_5_ui;
    private Sleep_5 sleepControl_5_ui;
    private Date_0 rankControl_5_ui;

    // Start is called before the first frame update
    void Start()
    {
        // Starting at 100 lets a jump work right away and a flip after 20 steps.
        jumpButtonCD_5_ui = 100;
        sleepButtonCD_5_ui = 100;
        moveControl_5_ui = player_5_ui.gameObject.GetComponent<Player_5>();
        sleepControl_5_ui = ui_5_ui.gameObject.GetComponent<Sleep_5>();
        playerManager_5_ui = GameObject.Find("PlayerManager");
        rankControl_5_ui = playerManager_5_ui.gameObject.GetComponent<Date_0>();
        rank_5_ui = rankControl_5_ui.checkpoint_1 + rankControl_5_ui.checkpoint_2 + rankControl_5_ui.checkpoint_3 + rankControl_5_ui.checkpoint_4 + rankControl_5_ui.checkpoint_5 + rankControl_5_ui.checkpoint_6;
    }

    void FixedUpdate()
    {
        jumpButtonCD_5_ui++;
        sleepButtonCD_5_ui++;
    }

    public void RightButton_5()
    {
        // Player_5 recomputes this value from its button states every physics step, so a value set
        // here lasts at most until the next step.
        moveControl_5_ui.moveSpeedApply_5_player = moveControl_5_ui.moveSpeed_5_player;
    }

    public void LeftButton_5()
    {
        moveControl_5_ui.moveSpeedApply_5_player = moveControl_5_ui.moveSpeed_5_player * -1;
    }

    public void JumpButton_5()
    {
        if (jumpButtonCD_5_ui >= 60)
        {
            // The force uses this UI object's up axis, not the player's.
            player_5_ui.GetComponent<Rigidbody2D>().AddForce(transform.up * jumpForce_5_ui);
            jumpButtonCD_5_ui = 0;
        }
    }
    public void SleepButton_5()
    {
        if (sleepButtonCD_5_ui >= 120)
        {
            // The fade alpha is reset and sides is toggled between 1 and 0. Zeroing rotateTime
            // starts Sleep_5's transition on the next step. Any other sides value is left as it
            // is, but the cooldown still restarts.
            sleepControl_5_ui.alpha_5_sleep = 0;
            if (sleepControl_5_ui.sides_5_sleep == 1)
            {
                sleepControl_5_ui.sides_5_sleep = 0;
                sleepControl_5_ui.rotateTime_5_sleep = 0;
            }
            else if (sleepControl_5_ui.sides_5_sleep == 0)
            {
                sleepControl_5_ui.sides_5_sleep = 1;
                sleepControl_5_ui.rotateTime_5_sleep = 0;
            }
            sleepButtonCD_5_ui = 0;
        }
    }

    public void StopButton_5()
    {
        StopImage_5_ui.gameObject.SetActive(true);
    }

    public void StopQuitButton_5()
    {
        StopImage_5_ui.gameObject.SetActive(false);
    }

    public void StopAgainButton_5()
    {
        SceneManager.LoadScene("Game005");
    }

    public void StopGoButton_5()
    {
        // LoadScene switches scenes only after the current frame, so the line below still runs on
        // this scene's Date_0 reference.
        SceneManager.LoadScene("Game000");
        rankControl_5_ui.bingTuGO = false;
    }
}
