/*
 * Handles a one-time switch. On first contact with the player, it clears its public flag, lights
 * up and plays a sound. FixedUpdate then fades both this sprite and a linked falling terrain
 * together and deactivates both at the end. Back_5 reads the flag to change the scenery.
 */
using UnityEngine;

public class Heart_5 : MonoBehaviour
{
    //声明变量
    //下落陆地
    public GameObject terrain_up_2_5_heart;
    //角色
    public GameObject player_5_heart;
    //心中心发光
    public GameObject heartLight_5_heart;
    //心中心声音
    public AudioClip blueJiguan_5_heart;
    //心中心是否开启
    public bool isrunning_5_heart = true;
    //心中心关闭过程的透明度
    float alpha_heart_5_heart;
    //陆地关闭过程的透明度
    float alpha_terrain_5_heart;
    //心中心一次只产生一次声音
    bool musicOne_5_heart = true;

    void Start()
    {
        //场景初始化开始 场景应用
        alpha_terrain_5_heart = 1f;
        alpha_heart_5_heart = 1f;
        //场景初始化结束
    }

    void FixedUpdate()
    {
        //心中心触发后才会执行内容
        if (!isrunning_5_heart)
        {
            //没过0.1f淡出 过后消除
            if (alpha_heart_5_heart >= 0.1f)
            {
                // Both alphas start at 1 and drop by the same 0.02, so they stay equal. Only the
                // heart's alpha is tested, which makes the two fades end on the same step, after
                // about 45 steps.
                alpha_terrain_5_heart -= 0.02f;
                alpha_heart_5_heart -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
                // The terrain is deactivated along with this object; this object's FixedUpdate
                // stops once it is inactive.
                terrain_up_2_5_heart.gameObject.SetActive(false);
            }
            //对物体透视操作
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_heart_5_heart);
            // The terrain's material colour is set directly, so that object needs a
            // SpriteRenderer.
            terrain_up_2_5_heart.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_terrain_5_heart);
        }
    }
    //碰撞触发
    void OnTriggerEnter2D(Collider2D collision)
    {
        //判断碰撞物体与角色匹配 心中心变化
        if (player_5_heart == collision.gameObject && isrunning_5_heart)
        {
            //心中心已经开启
            isrunning_5_heart = false;
            //开启心中心发光
            heartLight_5_heart.gameObject.SetActive(true);
            //调用播放声音
            PlayHeartAudio_5();
        }
    }
    //碰撞触发 播放心中心声音
    void PlayHeartAudio_5()
    {
        if (musicOne_5_heart)
        {
            player_5_heart.GetComponent<AudioSource>().PlayOneShot(blueJiguan_5_heart);
            musicOne_5_heart = false;
        }
    }
}
