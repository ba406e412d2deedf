/*
 * Decides on each physics step whether UI_3 allows the sleep action, based on where the player
 * stands and whether it is inside this trigger.
 */
using UnityEngine;

public class Region_3 : MonoBehaviour
{
    public GameObject player_3_region;
    public GameObject ui_3_region;
    private UI_3 uiControl_3_region;

    private bool isrunning_3_region = true;

    void Start()
    {
        uiControl_3_region = ui_3_region.gameObject.GetComponent<UI_3>();
    }

    private void FixedUpdate()
    {
        // Sleep is blocked only when the player's x is in -1.5..6, its y is in -5..-2, and it is
        // outside this trigger. Example: at (2, -3) outside the trigger sleep is blocked; at (2,
        // -1), or anywhere inside the trigger, it is allowed.
        if (player_3_region.transform.position.x >= -1.5f && player_3_region.transform.position.x <= 6f && isrunning_3_region == true && player_3_region.transform.position.y >= -5f)
        {
            if (player_3_region.transform.position.y <= -2f && isrunning_3_region == true)
            {
                uiControl_3_region.sleepisok_3_ui = false;
            }
            else
            {
                uiControl_3_region.sleepisok_3_ui = true;
            }
        }
        else
        {
            uiControl_3_region.sleepisok_3_ui = true;
        }


    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (player_3_region == collision.gameObject)
        {
            isrunning_3_region = false;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (player_3_region == collision.gameObject)
        {
            isrunning_3_region = true;
        }
    }
}
