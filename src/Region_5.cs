/*
 * Tracks whether box_5_region is inside this trigger. The flag is set on every stay step and
 * cleared on exit.
 */
using UnityEngine;

public class Region_5 : MonoBehaviour
{
    public GameObject box_5_region;
    public bool isinhere_5_region;
    void OnTriggerStay2D(Collider2D collision)
    {
        if (box_5_region == collision.gameObject)
        {
            isinhere_5_region = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (box_5_region == collision.gameObject)
        {
            isinhere_5_region = false;
        }
    }
}
