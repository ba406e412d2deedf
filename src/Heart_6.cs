/*
 * Handles a one-time pickup. The first time the player enters the trigger, it marks itself used,
 * turns on heartLight_6_heart and plays a clip once. After that, each physics tick lowers both
 * this sprite's alpha and the terrain_up_2 sprite's alpha by 0.02. When the heart's alpha drops
 * below 0.1, about 45 ticks later, both objects are deactivated.
 */
using UnityEngine;

public class Heart_6 : MonoBehaviour
{
    public GameObject terrain_up_2_6_heart;       //声明上地形
    public GameObject player_6_heart;           //声明角色
    public GameObject heartLight_6_heart;           //声明复位光线

    public AudioClip blueJiguan_6_heart;         //声明蓝色主题音

    private float alpha_heart_6_heart;           //声明透明度
    private float alpha_terrain_6_heart;

    /// <summary>
    /// True means not yet collected. Setting it to false from outside also starts the fade, without
    /// the light or the sound.
    /// </summary>
    public bool isrunning_6_heart = true;              //激活

    bool musicOne_6_heart = true;

    // Use this for initialization
    void Start()
    {
        //透明度
        alpha_terrain_6_heart = 1f;
        alpha_heart_6_heart = 1f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (isrunning_6_heart == false)
        {
            //一半透明度
            if (alpha_heart_6_heart >= 0.1f)
            {
                // Both alphas start at 1 and fall together, so the terrain fades out in step with
                // the heart.
                alpha_terrain_6_heart -= 0.02f;
                alpha_heart_6_heart -= 0.02f;

                //一半透明则消失
            }
            else if (alpha_heart_6_heart <= 0.1f)
            {
                // Deactivating this object stops its FixedUpdate, but the color writes below still
                // run once on this tick.
                gameObject.SetActive(false);
                terrain_up_2_6_heart.gameObject.SetActive(false);
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_heart_6_heart);
            terrain_up_2_6_heart.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_terrain_6_heart);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Checking the flag as well keeps the light and sound from firing again while the fade is
        // running.
        if (player_6_heart == collision.gameObject && isrunning_6_heart == true)
        {
            isrunning_6_heart = false;

            heartLight_6_heart.gameObject.SetActive(true);

            PlayHeartAudio_6();
        }
    }

    void PlayHeartAudio_6()
    {
        if (musicOne_6_heart == true)
        {
            player_6_heart.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_heart);
            musicOne_6_heart = false;
        }
    }
}
