/*
 * While the player stays in this trigger the door's blocking collider object is switched off so
 * the player can pass through. Leaving the trigger switches it back on.
 */
using UnityEngine;

public class Door_6 : MonoBehaviour
{
    public GameObject player_6_door;
    public GameObject doorCollider_6_door;

    void OnTriggerStay2D(Collider2D collision)
    {
        //玩家触碰城门经过条件判定
        if (player_6_door == collision.gameObject)
        {
            // Stay fires every physics step, so the collider stays off for as long as the overlap
            // lasts.
            doorCollider_6_door.SetActive(false);
        }
        
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        //玩家触碰城门经过条件判定
        if (player_6_door == collision.gameObject)
        {
            doorCollider_6_door.SetActive(true);
        }
    }
}
