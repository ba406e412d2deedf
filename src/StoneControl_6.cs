/*
 * Respawns three Stone_6 platforms. For each stone whose player flag is set, it counts physics
 * ticks. At 120 it clears the flag, reactivates the stone and resets the count. This script has to
 * run on an object that is not one of the stones, because a stone that has deactivated itself gets
 * no FixedUpdate of its own. Once the flag is cleared, Stone_6 fades the stone back in.
 */
using UnityEngine;

public class StoneControl_6 : MonoBehaviour
{
    public GameObject stone_1_6_stoneControl, stone_2_6_stoneControl, stone_3_6_stoneControl;
    /// <summary>
    /// Start needs a Stone_6 component on each of the three referenced objects, or the FixedUpdate
    /// reads below will throw.
    /// </summary>
    private Stone_6 stone_1_Control, stone_2_Control, stone_3_Control;

    private int time_1_6_stoneControl, time_2_6_stoneControl, time_3_6_stoneControl;
    // Use this for initialization
    void Start()
    {
        stone_1_Control = stone_1_6_stoneControl.gameObject.GetComponent<Stone_6>();
        stone_2_Control = stone_2_6_stoneControl.gameObject.GetComponent<Stone_6>();
        stone_3_Control = stone_3_6_stoneControl.gameObject.GetComponent<Stone_6>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(stone_1_Control.isPlayerInside_6_stone == true)
        {
            time_1_6_stoneControl++;

            // Stone_6 fades out in about 54 ticks at its default rate, so the stone stays hidden
            // for about 66 ticks before it returns.
            if (time_1_6_stoneControl == 120)
            {
                stone_1_Control.isPlayerInside_6_stone = false;
                // The stone comes back at an alpha at or below 0.1 with its flag cleared, so
                // Stone_6's recovery branch raises the alpha by 1/60 per tick.
                stone_1_6_stoneControl.gameObject.SetActive(true);
                time_1_6_stoneControl = 0;
            }
        }

        if (stone_2_Control.isPlayerInside_6_stone == true)
        {
            time_2_6_stoneControl++;

            if (time_2_6_stoneControl == 120)
            {
                stone_2_Control.isPlayerInside_6_stone = false;
                stone_2_6_stoneControl.gameObject.SetActive(true);
                time_2_6_stoneControl = 0;
            }
        }

        if (stone_3_Control.isPlayerInside_6_stone == true)
        {
            time_3_6_stoneControl++;

            if (time_3_6_stoneControl == 120)
            {
                stone_3_Control.isPlayerInside_6_stone = false;
                stone_3_6_stoneControl.gameObject.SetActive(true);
                time_3_6_stoneControl = 0;
            }
        }
    }
}
