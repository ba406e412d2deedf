/*
 * Handles a one-time collectible. On first contact with the player, it raises the shared rank
 * counter on UI_5, lights up, plays a sound and clears its own flag. FixedUpdate then fades the
 * sprite out and deactivates the object. The same step also copies the rank into a text label.
 * Back_5 and Go_5 read the public flag: true means not yet collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fragment_5 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_5_fragment;
    //UI
    public GameObject ui_5_fragment;
    //碎片发光
    public GameObject fragmentLight_5_fragment;
    //排名
    public Text rank_5_fragment;
    //碎片声音
    public AudioClip blueJiguan_5_fragment;
    //碎片是否开启
    public bool isrunning_5_fragment = true;
    //碎片关闭过程的透明度
    float alpha_5_fragment;
    //碎片一次只产生一次声音
    bool musicOne_5_fragment = true;
    //碎片排名
    UI_5 fragmentRank_5_fragment;


    void Start()
    {
        //场景初始化开始 场景应用
        //界面组件
        fragmentRank_5_fragment = ui_5_fragment.GetComponent<UI_5>();
        //初始化透明度
        alpha_5_fragment = 1f;
        //场景初始化结束
    }

    /// <summary>
    /// The rank label is rewritten every step, even after collection, until the object deactivates
    /// itself.
    /// </summary>
    void FixedUpdate()
    {
        //界面排名显示
        rank_5_fragment.text = fragmentRank_5_fragment.rank_5_ui.ToString();
        //碎片触发后才会执行内容
        if (!isrunning_5_fragment)
        {
            //碎片计时器
            //没过0.1f淡出 过后消除
            if (alpha_5_fragment >= 0.1f)
            {
                // Alpha drops 0.02 per step from 1, so the fade lasts roughly 45 steps before it
                // falls below 0.1.
                alpha_5_fragment -= 0.02f;
            }
            else
            {
                // Once this object is inactive, its FixedUpdate no longer runs, so the fade stops
                // for good.
                gameObject.SetActive(false);
            }
            //对物体透视操作
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_fragment);
        }
    }
    //碰撞触发
    void OnTriggerEnter2D(Collider2D collision)
    {
        //判断碰撞物体与角色匹配 碎片开启
        if (player_5_fragment == collision.gameObject && isrunning_5_fragment)
        {
            //计数器
            fragmentRank_5_fragment.rank_5_ui++;
            //碎片开启判断
            isrunning_5_fragment = false;
            //碎片光组件启用
            fragmentLight_5_fragment.gameObject.SetActive(true);
            //调用播放声音
            PlayHeartAudio_5();
        }
    }

    //碰撞触发 播放声音
    void PlayHeartAudio_5()
    {
        if (musicOne_5_fragment)
        {
            // The player object must carry an AudioSource; the clip is played through it rather
            // than through this object.
            player_5_fragment.GetComponent<AudioSource>().PlayOneShot(blueJiguan_5_fragment);
            //判断变量
            musicOne_5_fragment = false;
        }
    }
}
