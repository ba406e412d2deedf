/*
 * Handles a hazard that dissolves the player. On player contact it plays a clip once and sets a
 * flag. Each physics tick after that, an alpha starting at 1 drops by 0.02 and is applied to the
 * player background's sprite, not to this object. The death effect is shown as the alpha passes
 * about 0.5, and the player is deactivated once it reaches 0.1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Thorn_6 : MonoBehaviour
{
    public GameObject player_6_thorn;     //声明角色
    public GameObject player_bg_6_thorn;          //声明角色背景
    public GameObject player_die_6_thorn;         //声明角色死亡
    public AudioClip blueJiguan_6_thorn;         //声明蓝色主题音

    private bool isPlayerInside_6_thorn;    //判断角色是否在里面
    private float alpha_6_thorn;            //声明自身透明度

    bool musicOne_6_thorn = true;

    // Use this for initialization
    void Start()
    {
        alpha_6_thorn = 1f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //角色在触发器内
        if(isPlayerInside_6_thorn == true)
        {
            alpha_6_thorn -= 0.02f;
            player_bg_6_thorn.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_6_thorn);

            // Because the step is 0.02, the alpha lands in this window on about two ticks near the
            // 25th. Activating an object that is already active has no further effect.
            if(alpha_6_thorn >= 0.48f && alpha_6_thorn <= 0.52f)
            {
                player_die_6_thorn.gameObject.SetActive(true);
            }

            if (alpha_6_thorn <= 0.1f)
            {
                // This tick keeps running after the player is gone, so the alpha keeps falling
                // below zero.
                player_6_thorn.gameObject.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //角色进入触发器
        if(player_6_thorn == collision.gameObject)
        {
            isPlayerInside_6_thorn = true;
            PlayHeartAudio_6();
        }
    }
    void PlayHeartAudio_6()
    {
        if (musicOne_6_thorn == true)
        {
            player_6_thorn.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_thorn);
            musicOne_6_thorn = false;
        }
    }
}
