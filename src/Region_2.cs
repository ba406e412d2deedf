/*
 * Tracks whether either of two assigned boxes is in this trigger: the flag is set while one stays
 * inside and cleared when one leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Region_2 : MonoBehaviour
{
    public GameObject box_up_up_2_region, box_up_down_2_region;
    public bool isinhere_2_region;
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (box_up_up_2_region == collision.gameObject || box_up_down_2_region == collision.gameObject)
        {
            isinhere_2_region = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
         // Either box leaving clears the flag, even if the other is still inside; that box's next
         // OnTriggerStay2D sets it again.
         if (box_up_up_2_region == collision.gameObject || box_up_down_2_region == collision.gameObject)
        {
            isinhere_2_region = false;
        }
    }
}
