/*
 * Makes a hazard. When the player enters, it plays a single sound. From then on, each physics step
 * fades the player's background sprite by 0.02. As the alpha passes about 0.5, it activates the
 * death-effect object, and at 0.1 or below it deactivates the player.
 */
using UnityEngine;

public class Thorn_2 : MonoBehaviour
{
    public GameObject player_2_thorn;
    public GameObject player_bg_2_thorn;
    public GameObject player_die_2_thorn;
    public AudioClip blueJiguan_2_thorn;
    private bool isPlayerInside_2_thorn;
    private float alpha_2_thorn;
    private bool musicOne_2_thorn = true;
    private void Start()
    {
        alpha_2_thorn = 1;
    }
    private void FixedUpdate()
    {
        if(isPlayerInside_2_thorn){
            alpha_2_thorn = alpha_2_thorn - 0.02f;
            player_bg_2_thorn.GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,alpha_2_thorn);
            // Uses a window instead of an equality test, because repeated float subtraction rarely
            // lands exactly on 0.5. Starting from 1, two or three steps (about 24–26) fall inside
            // the window.
            if(alpha_2_thorn<=0.52f&&alpha_2_thorn>=0.48f){
               player_die_2_thorn.gameObject.SetActive(true);
            }
            // Reached after about 45 steps; the flag stays set, so the fade keeps running on later
            // steps.
            if(alpha_2_thorn<=0.1f){
                player_2_thorn.gameObject.SetActive(false);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_2_thorn==collision.gameObject){
            isPlayerInside_2_thorn = true;
            PlayHeartAudio_2();
        }
    }
    private void PlayHeartAudio_2()
    {
        // The flag makes the sound play only once, even on repeated entries.
        if(musicOne_2_thorn){
            player_2_thorn.GetComponent<AudioSource>().PlayOneShot(blueJiguan_2_thorn);
            musicOne_2_thorn = false;
        }  
    }
}
