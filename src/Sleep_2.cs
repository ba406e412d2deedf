/*
 * Runs the flip between two terrain layouts. UI_2's sleep button sets sides_2_sleep and resets
 * rotateTime_2_sleep to 0. For the next 9000/rotateSpeed_2_sleep physics steps, this script hides
 * the canvas, fades in the overlay for the new side, and grows and speeds up the vortex. On the
 * step after that, it removes the effects, resets the vortex, shows the terrain for the new side
 * and mirrors the player's position.
 */
using UnityEngine;

public class Sleep_2 : MonoBehaviour
{   
    public GameObject player_2_sleep;
    public int sides_2_sleep = 1;
    public GameObject terrain_up_2_sleep, terrain_down_2_sleep;
    public GameObject background_sleep_black_2_sleep, background_sleep_white_2_sleep;
    public GameObject background_black_2_sleep, background_white_2_sleep;
    public GameObject vortexBackground_2_sleep;
    private Vector3 player_position_2_sleep;
    /// <summary>
    /// Must be set to a non-zero value in the Inspector, because it divides 9000; a value of 90,
    /// for example, gives a 100-step animation.
    /// </summary>
    public int rotateSpeed_2_sleep;
    public int rotateTime_2_sleep;
    public GameObject canvas_2_sleep;
    public float alpha_2_sleep;
    private float x_2_sleep, y_2_sleep;
    private Vortex_2 speedControl_2_sleep;
    private void Start()
    {
        // 500000 is larger than 9000/rotateSpeed for any positive speed, so neither branch runs
        // until UI_2 resets the counter.
        rotateTime_2_sleep = 500000;
        terrain_down_2_sleep.gameObject.SetActive(false);
        speedControl_2_sleep = vortexBackground_2_sleep.gameObject.GetComponent<Vortex_2>();
    }
    private void FixedUpdate()
    {
        rotateTime_2_sleep++;
        // Integer division: with a speed of 100, 9000/100 = 90, so steps 1 to 90 animate and step
        // 91 finishes.
        if(rotateTime_2_sleep<=9000 / rotateSpeed_2_sleep){
            canvas_2_sleep.SetActive(false);
            // UI_2 zeroes this before each flip, so over a 90-step run the overlay reaches alpha
            // 0.9.
            alpha_2_sleep += 0.01f;
            // Side 0 uses the white backgrounds and side 1 the black ones; the vortex handling is
            // the same for both.
            if(sides_2_sleep==0){
                background_white_2_sleep.gameObject.SetActive(true);
                background_black_2_sleep.gameObject.SetActive(false);
                background_sleep_white_2_sleep.gameObject.SetActive(true);
                background_sleep_white_2_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_2_sleep);
                vortexBackground_2_sleep.gameObject.SetActive(true);
                // Scale grows by 0.8 and the vortex speed by 4 each step; both are reset in the
                // finishing step.
                vortexBackground_2_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);
                speedControl_2_sleep.rotateSpeed_2_vortex += 4;
            }else if(sides_2_sleep==1){
                background_white_2_sleep.gameObject.SetActive(false);
                background_black_2_sleep.gameObject.SetActive(true);
                background_sleep_black_2_sleep.gameObject.SetActive(true);
                background_sleep_black_2_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_2_sleep);
                vortexBackground_2_sleep.gameObject.SetActive(true);
                vortexBackground_2_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);
                speedControl_2_sleep.rotateSpeed_2_vortex += 4;
            }
        }else if(rotateTime_2_sleep==(9000 / rotateSpeed_2_sleep)+1){
            background_sleep_black_2_sleep.gameObject.SetActive(false);
            background_sleep_white_2_sleep.gameObject.SetActive(false);
            vortexBackground_2_sleep.gameObject.SetActive(false);
            vortexBackground_2_sleep.gameObject.transform.localScale = new Vector3(1, 1, 1);
            speedControl_2_sleep.rotateSpeed_2_vortex = 600;
            if(sides_2_sleep==0){
                // The terrain being hidden has its rotation zeroed before it is turned off.
                terrain_up_2_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_up_2_sleep.SetActive(false);
                terrain_down_2_sleep.SetActive(true);
                canvas_2_sleep.SetActive(true);
                RenSleep_2_sleep();
            }else if(sides_2_sleep==1){
                terrain_down_2_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_down_2_sleep.SetActive(false);
                terrain_up_2_sleep.SetActive(true);
                canvas_2_sleep.SetActive(true);
                RenSleep_2_sleep();
            }
        }
    }
    /// <summary>
    /// Both sides apply the same mirror: x becomes 8.878 - (x + 8.889), and y becomes 0.75 - y. For
    /// example, a player at (2, 3) ends at about (-2.011, -2.25). The z value becomes 0, because
    /// the field's z is never assigned.
    /// </summary>
    public void RenSleep_2_sleep(){   //翻转之后，人物也需要翻转
        if(sides_2_sleep == 1){
            x_2_sleep = player_2_sleep.transform.position.x - (-8.889f);
            y_2_sleep = (10.08f) - (player_2_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_2_sleep.x = -x_2_sleep + 8.878f;
            player_position_2_sleep.y = y_2_sleep -5.04f -5.04f;
            player_2_sleep.transform.position = player_position_2_sleep;
        }else if(sides_2_sleep == 0){
            x_2_sleep = player_2_sleep.transform.position.x - (-8.889f);
            y_2_sleep = (10.08f) - (player_2_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_2_sleep.x = -x_2_sleep + 8.878f;
            player_position_2_sleep.y = y_2_sleep -5.04f -5.04f;
            player_2_sleep.transform.position = player_position_2_sleep;
        }
    }
}
