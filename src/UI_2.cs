/*
 * Drives the on-screen buttons. The move buttons set the speed value on Player_2, the jump button
 * adds an upward force, and the sleep button starts a Sleep_2 flip by toggling its side. The pause
 * buttons show or hide the stop image or load another scene. Start also adds six checkpoint values
 * from the PlayerManager's Date_0 into rank_2_ui.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles on-screen buttons; cooldowns count physics steps from 100, so a jump works at once and
/// a flip after 20 steps.
/// </summary>
public class UI_2 : MonoBehaviour
{
    public GameObject player_2_ui;
    public GameObject ui_2_ui;
    /// <summary>
    /// Each counter goes up by one per physics step and resets to zero on use: a jump needs 60
    /// steps between presses and a flip needs 120.
    /// </summary>
    private int jumpButtonCD_2_ui, sleepButtonCD_2_ui;
    public int jumpForce_2_ui;
    private GameObject playerManager_2_ui;
    private Player_2 moveControl_2_ui;
    private Sleep_2 sleepControl_2_ui;
    private Date_0 rankControl_2_ui;
    public bool fragmentok_2_ui;
    public int rank_2_ui;
    public GameObject StopImage_2_ui;

    private void Start()
    {
        jumpButtonCD_2_ui = 100;
        sleepButtonCD_2_ui = 100;
        moveControl_2_ui = player_2_ui.gameObject.GetComponent<Player_2>();
        sleepControl_2_ui = ui_2_ui.gameObject.GetComponent<Sleep_2>();
        playerManager_2_ui = GameObject.Find("PlayerManager");
        rankControl_2_ui = playerManager_2_ui.gameObject.GetComponent<Date_0>();
        // Go_3 sets checkpoint_3 to 1 when its fragment was collected; this line adds all six
        // fields once, at load.
        rank_2_ui = rankControl_2_ui.checkpoint_1 + rankControl_2_ui.checkpoint_2 + rankControl_2_ui.checkpoint_3 + rankControl_2_ui.checkpoint_4 + rankControl_2_ui.checkpoint_5 + rankControl_2_ui.checkpoint_6;
    }
    private void FixedUpdate()
    {
        jumpButtonCD_2_ui++;
        sleepButtonCD_2_ui++;
    }
    public void RightButton_2()
    {
        // Only sets the value; nothing in this script sets it back to zero.
        moveControl_2_ui.moveSpeedApply_2_player = moveControl_2_ui.moveSpeed_2_player;   //向右走
    }
    public void LeftButton_2()
    {
        moveControl_2_ui.moveSpeedApply_2_player = moveControl_2_ui.moveSpeed_2_player * -1;   //向左走
    }
    public void JumpButton_2()
    {
        if(jumpButtonCD_2_ui>=60){
            // The force uses this UI object's up vector, not the player's.
            player_2_ui.GetComponent<Rigidbody2D>().AddForce(transform.up*jumpForce_2_ui);   //跳
            jumpButtonCD_2_ui =0;
        }
    }
    public void SleepButton_2()
    {   //睡眠
        if(sleepButtonCD_2_ui>=120){
            // Zeroing alpha restarts the overlay fade, and resetting rotateTime_2_sleep to 0 makes
            // Sleep_2 run its animation from the next step.
            sleepControl_2_ui.alpha_2_sleep = 0;
            if(sleepControl_2_ui.sides_2_sleep == 1){
                sleepControl_2_ui.sides_2_sleep = 0;
                sleepControl_2_ui.rotateTime_2_sleep = 0;
            }else if(sleepControl_2_ui.sides_2_sleep == 0){
                sleepControl_2_ui.sides_2_sleep = 1;
                sleepControl_2_ui.rotateTime_2_sleep = 0;
            }
            sleepButtonCD_2_ui = 0;
        }
    }
    public void StopButton_2()
    {
        StopImage_2_ui.gameObject.SetActive(true);
    }
    public void StopQuitButton_2()
    {
        StopImage_2_ui.gameObject.SetActive(false);
    }
    public void StopAgainButton_2()
    {
        SceneManager.LoadScene("Game002");
    }
    public void StopGoButton_2()
    {
        SceneManager.LoadScene("Game000");
        // Clears bingTuGO on Date_0, the flag Go_3 reads to choose between Game007 and Game004.
        rankControl_2_ui.bingTuGO = false;
    }
}
