/*
 * Sets a public flag while either of two assigned box objects is inside this trigger and clears it
 * when one of them leaves.
 */
using UnityEngine;

public class Region_4 : MonoBehaviour
{
    //界限碰撞器 2D组件
    //1区盒子
    public GameObject box_up_up_4_region;
    //2区盒子
    public GameObject box_up_down_4_region;
    //区域角色是否在此区域
    public bool isinhere_4_region;

    //碰撞触发持续时间
    private void OnTriggerStay2D(Collider2D collision)
    {
        //如果碰撞在1区或2区就为真
        if ((box_up_up_4_region == collision.gameObject) || (box_up_down_4_region == collision.gameObject))
        {
            isinhere_4_region = true;
        }
    }
    //碰撞触发结束
    private void OnTriggerExit2D(Collider2D collision)
    {
        //如果离开1区或2区就为假
        if ((box_up_up_4_region == collision.gameObject) || (box_up_down_4_region == collision.gameObject))
        {
            // Either box leaving clears the flag, even if the other box is still inside; it is set
            // again on that box's next stay callback.
            isinhere_4_region = false;
        }
    }
}
