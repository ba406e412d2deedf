/*
 * Handles the on-screen buttons and the timers behind them: move, jump, sleep and the pause menu.
 * FixedUpdate advances the jump and sleep cooldowns in physics steps. Once the key reports it is
 * no longer running, it holds the sleep action off for 120 steps. SleepButton_3 starts Sleep_3's
 * transition by flipping the side and restarting its counters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UI_3 : MonoBehaviour
{
    public GameObject player_3_ui;
    public GameObject ui_3_ui;
    public GameObject key_3_ui;
    public GameObject platform_3_sleep;

    public GameObject StopImage_3_ui;
    
    

    public int jumpForce_3_ui;
    public bool fragmentok_3_ui;
    public bool sleepisok_3_ui;
    public int rank_3_ui;
    private int jumpButtonCD_3_ui;
    private int sleepButtonCD_3_ui;
    private GameObject playerManager_3_ui;
    
    

    private Key_3 keyControl_3_ui;
    private Player_3 moveControl_3_ui;
    private Sleep_3 sleepControl_3_ui;
    private Platform_3 platformControl;
    private Date_0 rankControl_3_ui;

    
    /// <summary>
    /// Counts down only after the key has stopped running; until then sleepKeyisok_3_ui keeps its
    /// initial true.
    /// </summary>
    private int timeBoxDown_3_ui = 120;
    private bool sleepKeyisok_3_ui = true;

    // Start is called before the first frame update
    void Start()
    {
        // Starting both cooldowns at 100 lets a jump happen at once and a sleep after 20 steps.
        jumpButtonCD_3_ui = 100;
        sleepButtonCD_3_ui = 100;

        moveControl_3_ui = player_3_ui.gameObject.GetComponent<Player_3>();
        sleepControl_3_ui = ui_3_ui.gameObject.GetComponent<Sleep_3>();

        keyControl_3_ui = key_3_ui.gameObject.GetComponent<Key_3>();
        platformControl = platform_3_sleep.gameObject.GetComponent<Platform_3>();

        playerManager_3_ui = GameObject.Find("PlayerManager");
        rankControl_3_ui = playerManager_3_ui.gameObject.GetComponent<Date_0>();
        // Sum of the six checkpoint values kept in Date_0.
        rank_3_ui = rankControl_3_ui.checkpoint_1 + rankControl_3_ui.checkpoint_2 + 
            rankControl_3_ui.checkpoint_3 + rankControl_3_ui.checkpoint_4 + 
            rankControl_3_ui.checkpoint_5 + rankControl_3_ui.checkpoint_6;
        
    }
 
    private void FixedUpdate()
    {
        jumpButtonCD_3_ui++;
        sleepButtonCD_3_ui++;

        
        if (keyControl_3_ui.isrunning_3_key == false)
        {
            // While counting from 120 down to 0 the sleep key is blocked; at 0 it is allowed
            // again, and the counter stays at 0.
            if(timeBoxDown_3_ui != 0)
            {
                timeBoxDown_3_ui --;
                sleepKeyisok_3_ui = false;
            }
            else if (timeBoxDown_3_ui == 0)
            {
                
                sleepKeyisok_3_ui = true;
            }
        }
    }

    public void RightButton_3()
    {
        moveControl_3_ui.moveSpeedApply_3_player = moveControl_3_ui.moveSpeed_3_player;
        
    }

    public void LeftButton_3()
    {
        moveControl_3_ui.moveSpeedApply_3_player = moveControl_3_ui.moveSpeed_3_player*-1f;
        
    }

    public void JumpButton_3()
    {
        if (jumpButtonCD_3_ui >= 60)
        {
            // The force follows this object's up direction, not the player's, and is scaled by
            // jumpForce_3_ui.
            player_3_ui.GetComponent<Rigidbody2D>().AddForce(transform.up * jumpForce_3_ui);
            jumpButtonCD_3_ui = 0;
        }
        
    }

    public void SleepButton_3()
    {
        // All four conditions must hold: 120 steps since the last sleep, Region_3 allowing it, the
        // key delay over, and the player not on the platform.
        if (sleepButtonCD_3_ui>=120 && sleepisok_3_ui == true && sleepKeyisok_3_ui == true && platformControl.playerisstay_3_platform==false)
            {
            sleepControl_3_ui.alpha_3_sleep = 0;
            if (sleepControl_3_ui.sides_3_sleep == 1)
            {
                sleepControl_3_ui.sides_3_sleep = 0;
                sleepControl_3_ui.rotateTime_3_sleep = 0;

            }
            else if (sleepControl_3_ui.sides_3_sleep == 0)
            {
                sleepControl_3_ui.sides_3_sleep = 1;
                sleepControl_3_ui.rotateTime_3_sleep = 0;
            }

            sleepButtonCD_3_ui = 0;

        }
        
    }

    public void StopButton_3()
    {
        StopImage_3_ui.gameObject.SetActive(true);
    }

    public void StopQuitButton_3()
    {
        StopImage_3_ui.gameObject.SetActive(false);
    }

    public void StopAgainButton_3()
    {
        SceneManager.LoadScene("Game003");
    }

    /// <summary>
    /// LoadScene takes effect after the current frame, so the flag below is still written to
    /// Date_0; Go_4 reads that flag when choosing its next scene.
    /// </summary>
    public void StopGoButton_3()
    {
        SceneManager.LoadScene("Game000");
        rankControl_3_ui.bingTuGO = false;
    }
}
