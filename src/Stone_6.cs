/*
 * Handles a platform that fades when touched. Player contact sets the flag. While the flag is set,
 * the alpha drops by 1/time_6_stone per tick and the object deactivates at 0.1 or below. While the
 * flag is clear, the alpha climbs back toward 1. StoneControl_6 clears the flag and reactivates
 * the object.
 */
using UnityEngine;

public class Stone_6 : MonoBehaviour
{
    public GameObject player_6_stone;         //声明角色
    public bool isPlayerInside_6_stone = false;//判断角色是否进入

    /// <summary>
    /// Start replaces any Inspector value with 60. That gives a step of 1/60, about 0.0167, so the
    /// fade-out takes about 54 ticks.
    /// </summary>
    public int time_6_stone;        //声明CD时间
    private float alpha_6_stone;        //声明透明度
    // Use this for initialization
    void Start()
    {
        //设置消失时间
        time_6_stone = 60;

        //透明度从满开始
        alpha_6_stone = 1;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (isPlayerInside_6_stone == true)
        {
            //进入趋势消失
            alpha_6_stone -= 1f / time_6_stone;
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_stone);

            if (alpha_6_stone <= 0.1f)
            {
                // A deactivated object runs no FixedUpdate, so recovery resumes only after another
                // script reactivates it.
                gameObject.SetActive(false);
            }
        }
        else if(alpha_6_stone <= 1)
        {
            //在下一次进入前应该恢复
            alpha_6_stone += 1f / time_6_stone;
            // The check lets the alpha take one more step once it reaches about 1, so it can end
            // slightly above 1.
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_stone);
        }
    }

    //角色进入触发器
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_6_stone == collision.gameObject)
        {
            //触发器触发
            isPlayerInside_6_stone = true;
        }
    }
}
