/*
 * Brings back up to three Stone_2 platforms. Each physics step, for any stone whose isPlayerInside
 * flag is set, a per-stone counter advances. At 120 steps it clears the flag, reactivates the
 * stone and resets the counter. This code runs here rather than on the stones, because a
 * deactivated stone runs no FixedUpdate of its own.
 */
using UnityEngine;

public class StoneControl_2 : MonoBehaviour
{
    public GameObject stone_1_2_stoneControl, stone_2_2_stoneControl, stone_3_2_stoneControl;
    private Stone_2 stone_1_Control, stone_2_Control, stone_3_Control;
    private int time_1_2_stoneControl, time_2_2_stoneControl, time_3_2_stoneControl;
    private void Start()
    {
        stone_1_Control = stone_1_2_stoneControl.gameObject.GetComponent<Stone_2>();
        stone_2_Control = stone_2_2_stoneControl.gameObject.GetComponent<Stone_2>();
        stone_3_Control = stone_3_2_stoneControl.gameObject.GetComponent<Stone_2>();
    }
    private void FixedUpdate()
    {
        // Counting starts at the first touch, not when the stone disappears. Stone_2 takes about
        // 54 steps to vanish, so the stone is gone for roughly the remaining 66 steps.
        if(stone_1_Control.isPlayerInside){
            time_1_2_stoneControl++;
            if(time_1_2_stoneControl == 120){
                stone_1_Control.isPlayerInside = false;
                // Reactivated near alpha 0.1 with its flag cleared, the stone fades back up
                // through Stone_2's else branch.
                stone_1_2_stoneControl.gameObject.SetActive(true);
                time_1_2_stoneControl = 0;
            }
        }
        if(stone_2_Control.isPlayerInside){
            time_2_2_stoneControl++;
            if(time_2_2_stoneControl == 120){
                stone_2_Control.isPlayerInside = false;
                stone_2_2_stoneControl.gameObject.SetActive(true);
                time_2_2_stoneControl = 0;
            }
        }
        if(stone_3_Control.isPlayerInside){
            time_3_2_stoneControl++;
            if(time_3_2_stoneControl == 120){
                stone_3_Control.isPlayerInside = false;
                stone_3_2_stoneControl.gameObject.SetActive(true);
                time_3_2_stoneControl = 0;
            }
        }
    }
}
