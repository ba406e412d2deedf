/*
 * Moves a platform up and down on a step counter while the Button_3 it watches is not running, and
 * carries the player down with it. The player-on-platform flag is public because UI_3 blocks the
 * sleep action while it is true.
 */
using UnityEngine;

public class Platform_3 : MonoBehaviour
{ 
    public GameObject player_3_platform;
    public GameObject platform_3_platform;
    public GameObject button_up_3_platform;
    private int time_3_platform;
    public bool playerisstay_3_platform;
    private Button_3 buttonControl;

    void Start()
    {
        buttonControl = button_up_3_platform.gameObject.GetComponent<Button_3>();
        // Starting at 260 puts the first move in the downward leg: 60 steps down, then a pause.
        // After the first reset the path is 160 steps up and 160 down, so the platform ranges from
        // 60 steps below to 100 steps above its scene position.
        time_3_platform = 260;
    }

    private void FixedUpdate()
    {
        if(buttonControl.isrunning_3_button==false)
        {
            time_3_platform++;
            if(time_3_platform<=160)
            {
                transform.Translate(Vector3.up * 1f * Time.deltaTime);
            }
            else if(time_3_platform > 160 & time_3_platform <= 320)
            {
                transform.Translate(Vector3.up * -1f * Time.deltaTime);
               
                // Only the downward leg moves the player's transform along with the platform.
                if (playerisstay_3_platform == true)
                {
                    player_3_platform.transform.Translate(Vector3.up * -1f * Time.deltaTime);

                }
            }
            else if (time_3_platform > 350)
            {
               
                time_3_platform = 0;
                
            }
        }
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if(player_3_platform == collision.gameObject)
        {
            playerisstay_3_platform = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (player_3_platform == collision.gameObject)
        {
            playerisstay_3_platform = false;
        }
    }
}
