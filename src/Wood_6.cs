/*
 * Handles a platform that crumbles when touched. After the player enters its trigger, it waits 60
 * physics ticks. On tick 61 it adds a Rigidbody2D so the platform falls. From then on it fades by
 * 1/120 per tick and deactivates at 0.1 or below, about 108 ticks later. Nothing here ever resets
 * it.
 */
using UnityEngine;

public class Wood_6 : MonoBehaviour
{
    public GameObject player_6_wood;      //声明角色
    public bool isPlayerInside_6_wood;    //判断角色是否在里面
    private int timeDown = 0;               //开始下降时间
    private int time_6_wood;              //声明时间
    private float alpha_6_wood;              //声明透明度

    // Use this for initialization
    void Start()
    {
        timeDown = 0;
        // A step of 1/120 means 1 - k/120 reaches 0.1 at k = 108.
        time_6_wood = 120;
        alpha_6_wood = 1f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //触发器中
        if (isPlayerInside_6_wood == true)
        {
            timeDown++;

            if (timeDown > 60)
            {
                //消失
                alpha_6_wood -= 1f / time_6_wood;
                // The exact match on 61 adds the Rigidbody2D only once, since timeDown only grows
                // after that.
                if (timeDown == 61)
                {
                    gameObject.AddComponent<Rigidbody2D>();
                }
                GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_6_wood);

                if (alpha_6_wood <= 0.1f)
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_6_wood == collision.gameObject)
        {
            // The flag is never cleared, so leaving the trigger does not stop the collapse.
            isPlayerInside_6_wood = true;
        }
    }
}
