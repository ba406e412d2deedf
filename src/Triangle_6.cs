/*
 * Handles a one-time pickup. On the first player contact, it marks itself used, turns on
 * triangleLight_6_triangle and plays a clip once. Each physics tick after that lowers its own
 * alpha by 0.02 from 1. Below 0.1, about 45 ticks later, the object deactivates.
 */
using UnityEngine;

public class Triangle_6 : MonoBehaviour
{
    public GameObject player_6_triangle;          //声明角色
    public GameObject triangleLight_6_triangle;        //声明气球光线

    public AudioClip blueJiguan_6_triangle;         //声明蓝色主题音

    private float alpha_triangle_6_triangle;     //声明透明度
    /// <summary>
    /// True means not yet collected. Setting it to false from outside starts the fade without the
    /// light or the sound.
    /// </summary>
    public bool isrunning_6_triangle = true;         //激活

    bool musicOne_6_triangle = true;

    // Use this for initialization
    void Start()
    {
        //透明度
        alpha_triangle_6_triangle = 1f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (isrunning_6_triangle == false)
        {
            //一半透明度
            if (alpha_triangle_6_triangle >= 0.1f)
            {
                alpha_triangle_6_triangle -= 0.02f;

                //一半透明则消失
            }
            else if (alpha_triangle_6_triangle <= 0.1f)
            {
                // Deactivating stops further FixedUpdate calls, though the color write below still
                // runs this tick.
                gameObject.SetActive(false);
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_triangle_6_triangle);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The flag check makes repeat contacts during the fade do nothing.
        if (player_6_triangle == collision.gameObject && isrunning_6_triangle == true)
        {
            isrunning_6_triangle = false;

            triangleLight_6_triangle.gameObject.SetActive(true);

            PlayHeartAudio_6();
        }
    }

    void PlayHeartAudio_6()
    {
        if (musicOne_6_triangle == true)
        {
            player_6_triangle.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_triangle);
            musicOne_6_triangle = false;
        }
    }
}
