/*
 * Moves a platform along its local x axis on a fixed 241-step cycle and carries the player with it
 * while the player stays in its trigger. The counter is incremented before the checks, so it runs
 * 1 to 240 and then resets at 241.
 */
using UnityEngine;

public class CloudMove_5 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_5_cloudmove;
    //移动速度
    public float speed_5_cloudmove;
    //最初位置
    Vector3 firstPosition;
    //移动时间
    int time = 0;

    void Start()
    {
        //初始化数据
        // 最初位置
        firstPosition = gameObject.transform.position;
    }

    void FixedUpdate()
    {
        time++;
        // Steps 1–60 move right, 61–180 move left and 181–240 move right again: 60 − 120 + 60 = 0
        // steps of net travel, so the cycle ends where it started.
        if ((time >= 0) && (time <= 60))
        {
            //向右运动
            transform.Translate(new Vector3(1, 0, 0) * speed_5_cloudmove * Time.deltaTime);
        }
        if ((time >= 61) && (time <= 180))
        {
            //向左运动
            transform.Translate(new Vector3(1, 0, 0) * -speed_5_cloudmove * Time.deltaTime);
        }
        if ((time >= 181) && (time <= 240))
        {
            //向右运动
            transform.Translate(new Vector3(1, 0, 0) * speed_5_cloudmove * Time.deltaTime);
        }
        //重置时间
        if (time >= 241)
        {
            //重置时间
            time = 0;
            //最初位置
            gameObject.transform.position = firstPosition;
        }
    }
    //碰撞器 角色随云移动
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Only the assigned player is carried; other colliders in the trigger are ignored.
        if (player_5_cloudmove == collision.gameObject)
        {
            // These are the same step ranges the platform used this cycle, so the player moves by
            // the same amount as the platform. On step 241 the counter is reset before this runs,
            // so neither object moves.
            if ((time >= 1) && (time <= 60))
            {
                //向右运动
                player_5_cloudmove.transform.Translate(new Vector3(1, 0, 0) * speed_5_cloudmove * Time.deltaTime);
            }
            if ((time >= 61) && (time <= 180))
            {
                //向左运动
                player_5_cloudmove.transform.Translate(new Vector3(1, 0, 0) * -speed_5_cloudmove * Time.deltaTime);
            }
            if ((time >= 181) && (time <= 240))
            {
                //向右运动
                player_5_cloudmove.transform.Translate(new Vector3(1, 0, 0) * speed_5_cloudmove * Time.deltaTime);
            }
        }
    }
}
