/*
 * Flips level 1 between two sides. A transition starts when rotateTime is set to 0, which UI_1's
 * sleep button does. For 9000/rotateSpeed steps it hides the canvas, fades in the black or white
 * sleep background, and grows and speeds up the vortex. On the step after that it hides these and
 * resets the vortex. It then swaps the active terrain, restores the canvas and mirrors the player
 * through RenSleep_1_sleep. sides_1_sleep decides which set of objects is used.
 */
using UnityEngine;

public class Sleep_1 : MonoBehaviour {
    public GameObject player_1_sleep;
    public GameObject terrain_up_1_sleep;
    public GameObject terrain_down_1_sleep;

    public GameObject background_sleep_black_1_sleep;
    public GameObject background_sleep_white_1_sleep;

    public GameObject background_black_1_sleep;
    public GameObject background_white_1_sleep;

    public GameObject vortexBackground_1_sleep;

    public GameObject canvas_1_sleep;

    /// <summary>
    /// 1 means up terrain and black backgrounds, 0 means down terrain and white. UI_1 toggles it
    /// between these values.
    /// </summary>
    public int sides_1_sleep = 1;

    private Vector3 player_position_1_sleep;
    public int rotateSpeed_1_sleep;
    /// <summary>
    /// Steps since the last flip started. UI_1 resets it to 0 to begin a transition.
    /// </summary>
    public int rotateTime_1_sleep;
    private float x_1_sleep;
    private float y_1_sleep;
    public float alpha_1_sleep;

    private Vortex_1 speedControl_1_sleep;

    void Start()
    {
        // Far beyond the transition length, so neither branch runs until a flip resets the
        // counter.
        rotateTime_1_sleep = 500000;
        // The level begins on side 1 with the down terrain hidden.
        terrain_down_1_sleep.gameObject.SetActive(false);


        speedControl_1_sleep = vortexBackground_1_sleep.gameObject.GetComponent<Vortex_1>();
    }

    void FixedUpdate()
    {
        rotateTime_1_sleep++;

        // Integer division: a rotateSpeed of 90 gives 100 transition steps. A rotateSpeed of 0
        // would divide by zero.
        if (rotateTime_1_sleep <= 9000 / rotateSpeed_1_sleep)
        {
            canvas_1_sleep.SetActive(false);
            // UI_1 zeroes alpha at the start of each flip, so over a 100-step transition it climbs
            // to 1.
            alpha_1_sleep += 0.01f;


            if (sides_1_sleep == 0)
            {
                background_white_1_sleep.gameObject.SetActive(true);
                background_black_1_sleep.gameObject.SetActive(false);
                background_sleep_white_1_sleep.gameObject.SetActive(true);

                background_sleep_white_1_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_1_sleep);

                vortexBackground_1_sleep.gameObject.SetActive(true);
                // The vortex grows 0.8 per step, adding 80 to each axis over 100 steps, while its
                // spin rises by 4 each step.
                vortexBackground_1_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);

                speedControl_1_sleep.rotateSpeed_1_vortex += 4;
            }
            else if (sides_1_sleep == 1)
            {
                background_white_1_sleep.gameObject.SetActive(false);
                background_black_1_sleep.gameObject.SetActive(true);
                background_sleep_black_1_sleep.gameObject.SetActive(true);

                background_sleep_black_1_sleep.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_1_sleep);

                vortexBackground_1_sleep.gameObject.SetActive(true);
                vortexBackground_1_sleep.gameObject.transform.localScale += new Vector3(0.8f, 0.8f, 0f);

                speedControl_1_sleep.rotateSpeed_1_vortex += 4;
            }


        }
        else if (rotateTime_1_sleep == 9000 / rotateSpeed_1_sleep + 1)
        {

            background_sleep_black_1_sleep.gameObject.SetActive(false);
            background_sleep_white_1_sleep.gameObject.SetActive(false);

            vortexBackground_1_sleep.gameObject.SetActive(false);
            vortexBackground_1_sleep.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            speedControl_1_sleep.rotateSpeed_1_vortex = 600;

            if (sides_1_sleep == 0)
            {
                // The outgoing terrain's rotation is reset before it is hidden.
                terrain_up_1_sleep.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
                terrain_up_1_sleep.SetActive(false);

                terrain_down_1_sleep.SetActive(true);

                canvas_1_sleep.SetActive(true);

                RenSleep_1_sleep();
            }
            else if (sides_1_sleep == 1)
            {
                terrain_down_1_sleep.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
                terrain_down_1_sleep.SetActive(false);

                terrain_up_1_sleep.SetActive(true);

                canvas_1_sleep.SetActive(true);

                RenSleep_1_sleep();
            }

        }

    }

    /// <summary>
    /// Mirrors the player's position. For a player at (2, 1), x becomes -(2 + 8.889) + 8.878 =
    /// -2.011 and y becomes 10.83 - 1 - 10.08 = -0.25, so in general x maps to -x - 0.011 and y to
    /// 0.75 - y. Both branches use the same mapping. z is taken from the field, which is never set,
    /// so z becomes 0.
    /// </summary>
    public void RenSleep_1_sleep()
    {
        if (sides_1_sleep == 1)
        {
            x_1_sleep = player_1_sleep.transform.position.x - -8.889f;
            y_1_sleep = 10.08f - (player_1_sleep.transform.position.y - 0.375f) + 0.375f;

            player_position_1_sleep.x = -x_1_sleep + 8.878f;
            player_position_1_sleep.y = y_1_sleep - 5.04f - 5.04f;

            player_1_sleep.transform.position = player_position_1_sleep;
        }
        else if (sides_1_sleep == 0)
        {
            x_1_sleep = player_1_sleep.transform.position.x - -8.889f;
            y_1_sleep = 10.08f - (player_1_sleep.transform.position.y - 0.375f) + 0.375f;

            player_position_1_sleep.x = -x_1_sleep + 8.878f;
            player_position_1_sleep.y = y_1_sleep - 5.04f - 5.04f;

            player_1_sleep.transform.position = player_position_1_sleep;
        }
    }
}
