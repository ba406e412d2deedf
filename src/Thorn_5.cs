/*
 * Thorn hazard. When the player touches it, a clip plays once and the player's background sprite
 * starts fading by 0.02 alpha per physics step. The death effect is shown when the alpha passes
 * about 0.5, and the player is deactivated at or below 0.1.
 */
using UnityEngine;

public class Thorn_5 : MonoBehaviour
{
    public GameObject player_5_thorn;
    public GameObject player_bg_5_thorn;
    public GameObject player_die_5_thorn;
    public AudioClip blueJiguan_5_thorn;
    /// <summary>
    /// This flag is never cleared, so the fade continues even after the player leaves the thorn.
    /// </summary>
    private bool isPlayerInside_5_thorn;
    private float alpha_5_thorn;
    private bool musicOne_5_thorn = true;
    // Start is called before the first frame update
    void Start()
    {
        alpha_5_thorn = 1;
    }

    void FixedUpdate()
    {
        if (isPlayerInside_5_thorn)
        {
            alpha_5_thorn -= 0.02f;
            player_bg_5_thorn.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_thorn);
            // A range is used because repeated float subtraction does not land exactly on 0.5.
            // Starting from 1, this matches on two or three steps near steps 24-26.
            if (alpha_5_thorn >= 0.48f && alpha_5_thorn <= 0.52f)
            {
                player_die_5_thorn.gameObject.SetActive(true);
            }
            if (alpha_5_thorn <= 0.1f)
            {
                // This block keeps running on later steps, while alpha goes on falling below zero.
                player_5_thorn.gameObject.SetActive(false);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_5_thorn == collision.gameObject)
        {
            isPlayerInside_5_thorn = true;
            PlayHeartAudio_5();
        }
    }

    void PlayHeartAudio_5()
    {
        if (musicOne_5_thorn)
        {
            player_5_thorn.GetComponent<AudioSource>().PlayOneShot(blueJiguan_5_thorn);
            musicOne_5_thorn = false;
        }
    }
}
