/*
 * Runs the flip transition that UI_5's sleep button starts by setting sides and zeroing
 * rotateTime. For 9000/rotateSpeed steps it hides the canvas, fades in the sleep background for
 * the chosen side, enlarges the vortex and speeds it up by 4 per step. On the following step it
 * hides the transition objects and resets the vortex. It then swaps which terrain is active, shows
 * the canvas and moves the player to a point mirrored through the origin.
 */
using UnityEngine;

public class Sleep_5 : MonoBehaviour
{
    public GameObject player_5_sleep;
    public GameObject terrain_up_5_sleep;
    public GameObject terrain_down_5_sleep;
    public GameObject background_sleep_black_5_sleep;
    public GameObject background_sleep_white_5_sleep;
    public GameObject background_black_5_sleep;
    public GameObject background_white_5_sleep;
    public GameObject vortexBackground_5_sleep;
    public GameObject canvas_5_sleep;
    private Vector3 player_position_5_sleep;
    private float x_5_sleep;
    private float y_5_sleep;
    public int sides_5_sleep = 1;
    public int rotateSpeed_5_sleep;
    public int rotateTime_5_sleep;
    public float alpha_5_sleep;
    Vortex_5 speedControl_5_sleep;

    // Start is called before the first frame update
    void Start()
    {
        // This large start value keeps both branches closed until SleepButton_5 sets the counter
        // to 0.
        rotateTime_5_sleep = 500000;
        terrain_down_5_sleep.gameObject.SetActive(false);
        speedControl_5_sleep = vortexBackground_5_sleep.gameObject.GetComponent<Vortex_5>();
    }

    void FixedUpdate()
    {
        rotateTime_5_sleep++;
        // This uses integer division, so rotateSpeed_5_sleep must be non-zero. For example, a
        // speed of 90 gives 100 steps, during which alpha climbs to about 1.0, the vortex scale
        // grows by 80 and its speed rises by 400.
        if (rotateTime_5_sleep <= 9000/rotateSpeed_5_sleep)
        {
            canvas_5_sleep.SetActive(false);
            alpha_5_sleep += 0.01f;
            // Side 0 shows the white backgrounds and side 1 the black ones. The vortex growth is
            // the same for both.
            if (sides_5_sleep == 0)
            {
                background_white_5_sleep.gameObject.SetActive(true);
                background_black_5_sleep.gameObject.SetActive(false);
                background_sleep_white_5_sleep.gameObject.SetActive(true);
                background_sleep_white_5_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_sleep);
                vortexBackground_5_sleep.gameObject.SetActive(true);
                vortexBackground_5_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);
                speedControl_5_sleep.rotateSpeed_5_vortex += 4;
            }
            else if (sides_5_sleep == 1)
            {
                background_white_5_sleep.gameObject.SetActive(false);
                background_black_5_sleep.gameObject.SetActive(true);
                background_sleep_black_5_sleep.gameObject.SetActive(true);
                background_sleep_black_5_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_sleep);
                vortexBackground_5_sleep.gameObject.SetActive(true);
                vortexBackground_5_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0);
                speedControl_5_sleep.rotateSpeed_5_vortex += 4;
            }
        }
        else if (rotateTime_5_sleep == 9000/rotateSpeed_5_sleep+1)
        {
            background_sleep_black_5_sleep.gameObject.SetActive(false);
            background_sleep_white_5_sleep.gameObject.SetActive(false);
            vortexBackground_5_sleep.gameObject.SetActive(false);
            vortexBackground_5_sleep.gameObject.transform.localScale = new Vector3(1f, 1f, 1);
            // Every finished transition leaves the vortex at speed 600, so the next run adds its
            // +4 per step from there.
            speedControl_5_sleep.rotateSpeed_5_vortex = 600;
            if (sides_5_sleep == 0) {
                // Side 0 zeroes terrain_up's rotation, hides it and shows terrain_down; side 1
                // does the reverse.
                terrain_up_5_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_up_5_sleep.SetActive(false);
                terrain_down_5_sleep.SetActive(true);
                canvas_5_sleep.SetActive(true);
                RenSleep_5_sleep();
            }
            else if (sides_5_sleep == 1)
            {
                terrain_down_5_sleep.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                terrain_down_5_sleep.SetActive(false);
                terrain_up_5_sleep.SetActive(true);
                canvas_5_sleep.SetActive(true);
                RenSleep_5_sleep();
            }
        }
    }

    /// <summary>
    /// Both branches apply the same formula, which reduces to x' = -x - 0.011 and y' = 0.75 - y.
    /// For example, a player at (2, 1) moves to (-2.011, -0.25).
    /// </summary>
    public void RenSleep_5_sleep()
    {
        if (sides_5_sleep == 1)
        {
            x_5_sleep = player_5_sleep.transform.position.x - -8.889f;
            y_5_sleep = 10.08f - (player_5_sleep.transform.position.y-0.375f) + 0.375f;
            player_position_5_sleep.x = -(x_5_sleep) + 8.878f;
            player_position_5_sleep.y = (y_5_sleep) - 5.04f-5.04f;
            // The z of player_position_5_sleep is never assigned, so the player's z becomes 0.
            player_5_sleep.transform.position = player_position_5_sleep;
        }
        else if (sides_5_sleep == 0)
        {
            x_5_sleep = player_5_sleep.transform.position.x - -8.889f;
            y_5_sleep = 10.08f - (player_5_sleep.transform.position.y - 0.375f) + 0.375f;
            player_position_5_sleep.x = -(x_5_sleep) + 8.878f;
            player_position_5_sleep.y = (y_5_sleep) - 5.04f - 5.04f;
            player_5_sleep.transform.position = player_position_5_sleep;
        }
    }
}
