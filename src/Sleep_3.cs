/*
 * Plays the transition when the player switches between the upper and lower side, then swaps the
 * terrain and mirrors the player's position. UI_3.SleepButton_3 starts it by flipping
 * sides_3_sleep and zeroing rotateTime_3_sleep and alpha_3_sleep. FixedUpdate then counts steps,
 * building up the overlay and the vortex. On the single step after the build-up it resets them,
 * swaps the terrain and calls RenSleep_3_sleep.
 */
using UnityEngine;

public class Sleep_3 : MonoBehaviour
{
    public GameObject player_3_sleep;

    public GameObject terrain_up_3_sleep;
    public GameObject terrain_down_3_sleep;
    public GameObject background_sleep_black_3_sleep;
    public GameObject background_sleep_white_3_sleep;
    public GameObject background_black_3_sleep;
    public GameObject background_white_3_sleep;
    public GameObject vortexBackground_3_sleep;

    public GameObject canvas_3_sleep;

    private Vector3 player_position_3_sleep;

    /// <summary>
    /// Sets the length of the build-up, which lasts 9000 / rotateSpeed_3_sleep steps in integer
    /// division, so this value must not be zero.
    /// </summary>
    public int rotateSpeed_3_sleep;

    public int rotateTime_3_sleep;

    public float alpha_3_sleep;

    

    private float x_3_sleep;
    private float y_3_sleep;

    private Vortex_3 speedControl_3_sleep;



    public int sides_3_sleep=1;  //1上  0下

    // Start is called before the first frame update
    void Start()
    {
        // A large start value keeps both the build-up and the swap from running before the first
        // sleep press.
        rotateTime_3_sleep = 500000;
        terrain_down_3_sleep.gameObject.SetActive(false);
        speedControl_3_sleep = vortexBackground_3_sleep.gameObject.GetComponent<Vortex_3>();
    }

    private void FixedUpdate()
    {
        rotateTime_3_sleep ++ ;
        if(rotateTime_3_sleep<= 9000/ rotateSpeed_3_sleep)
        {
            
            canvas_3_sleep.SetActive(false);

            // Example with rotateSpeed_3_sleep at 90: there are 100 build-up steps, alpha rises
            // from 0 to 1, the vortex scale grows by 80 and its spin speed by 400.
            alpha_3_sleep += 0.01f;

            // The new side picks the colour: 0 uses the white backgrounds and 1 the black ones.
            if (sides_3_sleep == 0)
            {
                background_white_3_sleep.gameObject.SetActive(true);
                background_black_3_sleep.gameObject.SetActive(false);

                background_sleep_white_3_sleep.gameObject.SetActive(true);
                background_sleep_white_3_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_3_sleep);

                vortexBackground_3_sleep.gameObject.SetActive(true);
                vortexBackground_3_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);

                speedControl_3_sleep.rotateSpeed_3_vortex += 4;



            }
            else if (sides_3_sleep == 1)
            {
                background_white_3_sleep.gameObject.SetActive(false);
                background_black_3_sleep.gameObject.SetActive(true);

                background_sleep_black_3_sleep.gameObject.SetActive(true);
                background_sleep_black_3_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_3_sleep);

                vortexBackground_3_sleep.gameObject.SetActive(true);
                vortexBackground_3_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);

                speedControl_3_sleep.rotateSpeed_3_vortex += 4;
            }

        }
        else if(rotateTime_3_sleep == (9000 / rotateSpeed_3_sleep)+1)
        {
            // Exact equality makes this branch run once; later steps match neither branch until
            // the counter is reset. The vortex scale and spin go back to fixed values so the next
            // transition starts from the same state.
            background_sleep_black_3_sleep.gameObject.SetActive(false);
            background_sleep_white_3_sleep.gameObject.SetActive(false);
            vortexBackground_3_sleep.gameObject.SetActive(false);

            vortexBackground_3_sleep.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

            speedControl_3_sleep.rotateSpeed_3_vortex = 600;

            if (sides_3_sleep == 0)
            {
                // The terrain being hidden has its rotation reset before the swap.
                terrain_up_3_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_up_3_sleep.SetActive(false);
                terrain_down_3_sleep.SetActive(true);

                canvas_3_sleep.SetActive(true);

                RenSleep_3_sleep();
            }
            else if (sides_3_sleep == 1)
            {
                terrain_down_3_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_down_3_sleep.SetActive(false);
                terrain_up_3_sleep.SetActive(true);

                canvas_3_sleep.SetActive(true);

                RenSleep_3_sleep();
            }
        }
        
    }

    /// <summary>
    /// Mirrors the player about x = -0.0055 and y = 0.375, so x becomes -x - 0.011 and y becomes
    /// 0.75 - y. Example: (2, 3) becomes (-2.011, -2.25). Both sides use the same mapping, and z is
    /// set to 0 because only x and y of the field are ever assigned.
    /// </summary>
    public void RenSleep_3_sleep()
    {
        if (sides_3_sleep == 1)
        {
            x_3_sleep = player_3_sleep.transform.position.x - (-8.889f);
            y_3_sleep = 10.080f - (player_3_sleep.transform.position.y-0.375f) + 0.375f;
            player_position_3_sleep.x = -(x_3_sleep) + 8.878f;
            player_position_3_sleep.y = y_3_sleep - 5.040f-5.04f;
            player_3_sleep.transform.position = player_position_3_sleep;
        }
        else if(sides_3_sleep==0)
        {
            x_3_sleep = player_3_sleep.transform.position.x - (-8.889f);
            y_3_sleep = 10.080f - (player_3_sleep.transform.position.y-0.375f) + 0.375f;
            player_position_3_sleep.x = -(x_3_sleep) + 8.878f;
            player_position_3_sleep.y = y_3_sleep - 5.040f-5.04f;
            player_3_sleep.transform.position = player_position_3_sleep;
        }
        
    }

    
}
