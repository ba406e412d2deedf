/*
 * Hides the door while the player stands in this trigger and the public heart flag is set, and
 * shows it again as soon as the player leaves. Leaving restores the door whether or not the flag
 * was ever set; the flag itself is not changed here.
 */
using UnityEngine;

public class Door_5 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_5_door;
    //小门
    public GameObject pdoor_5_door;
    //心中心是否开启
    public bool isrunning_6_heart;

    //碰撞触发持续时间
    private void OnTriggerStay2D(Collider2D collision)
    {
        if ((player_5_door == collision.gameObject) && (isrunning_6_heart))
        {
            pdoor_5_door.gameObject.SetActive(false);
        }
    }
    // 碰撞触发解除时间
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (player_5_door == collision.gameObject)
        {
            pdoor_5_door.gameObject.SetActive(true);
        }
    }
}
