/*
 * Runs a timed cutscene on physics ticks. Each tick the player moves right and jumps on a randomly
 * jittered interval. After 170 ticks, a large black background shrinks by 0.02 per tick until its
 * x scale reaches 1. Once that scale is reached, 120 more ticks are counted, then this object
 * turns itself off and gameEnd is turned on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameGG_7 : MonoBehaviour
{
    public GameObject player_7_gg;            //声明角色
    public GameObject bigBlackBackground_7_gg;           //声明大黑背景

    public GameObject gameEnd;                      //决战

    private int time_7_gg;
    private int stayTime_7_gg;
    int jumpOffset;
    /// <summary>
    /// Starting at 50 while jumpOffset is 0 makes the first jump fire about 10 ticks after start.
    /// </summary>
    int jumpTime = 50;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        jumpTime++;

        time_7_gg++;

        player_7_gg.gameObject.transform.Translate(Vector3.right * 0.7f * Time.deltaTime);

        if(jumpTime >= 60 + jumpOffset)
        {
            // Random.Range with ints excludes the maximum, so the offset is -10 to 9. The same
            // offset sets both this jump's force and the wait before the next one; for example, -4
            // gives a force of 316 and a 56-tick wait.
            jumpOffset = Random.Range(-10, 10);
            player_7_gg.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1) * (320+jumpOffset));
            jumpTime = 0;
        }

        if (time_7_gg >= 170)
        {
            if(bigBlackBackground_7_gg.transform.localScale.x > 1)
            {
                bigBlackBackground_7_gg.transform.localScale -= new Vector3(0.02f, 0.02f, 0f);
            }

            if(bigBlackBackground_7_gg.transform.localScale.x <= 1)
            {
                // Counted only while the x scale is at or below 1, so the 120-tick hold begins
                // once the shrinking stops.
                stayTime_7_gg++;
                if(stayTime_7_gg >= 120)
                {
                    gameObject.SetActive(false);
                    gameEnd.gameObject.SetActive(true);
                }
            }
        }
    }
}
