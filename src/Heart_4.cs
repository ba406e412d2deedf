/*
 * A pickup that, on first contact with the player, lights an indicator and plays a sound once,
 * then fades itself and a vortex wall out together. When the fade ends, both are disabled and the
 * Back_4 on the ui object is told to keep the heart objects hidden.
 */
using UnityEngine;

public class Heart_4 : MonoBehaviour
{
    public GameObject vortexWall_4_heart;
    public GameObject player_4_heart;
    public GameObject heartLight_4_heart;
    public GameObject ui_4_heart;

    public AudioClip blueJiguan_4_heart;

    private float alpha_4_heart;

    private Back_4 heartControl_4_heart;

    /// <summary>
    /// Starts true and is cleared once on contact, which starts the fade and blocks any repeat
    /// pickup.
    /// </summary>
    public bool isrunning_4_heart = true;

    private bool musicOne_4_heart = true;

    // Start is called before the first frame update
    void Start()
    {
        alpha_4_heart = 1f;
        heartControl_4_heart = ui_4_heart.gameObject.GetComponent<Back_4>();
    }

    private void FixedUpdate()
    {
        if (isrunning_4_heart == false)
        {
            // Both sprites share one alpha that falls by 0.02 per step from 1; after about 45
            // steps it is under 0.1, and the wall is switched off in the same step as this object.
            if (alpha_4_heart >= 0.1f)
            {
                alpha_4_heart -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
                vortexWall_4_heart.gameObject.SetActive(false);

                heartControl_4_heart.isHeartRunning_4_back = true;
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_heart);
            vortexWall_4_heart.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_heart);
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_4_heart == collision.gameObject && isrunning_4_heart==true)
        {

            isrunning_4_heart = false;
            heartLight_4_heart.gameObject.SetActive(true);

            PlayHeartAudio_4();
        }
    }

    private void PlayHeartAudio_4()
    {
        if (musicOne_4_heart == true)
        {
            player_4_heart.GetComponent<AudioSource>().PlayOneShot(blueJiguan_4_heart);
            musicOne_4_heart = false;
        }
    }
}
