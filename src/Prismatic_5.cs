/*
 * Prismatic pickup. On the first player contact its running flag clears, a light is shown and a
 * clip plays once. It then fades by 0.02 alpha per physics step. When the alpha drops below 0.1 it
 * deactivates and sets the door controller's isrunning_6_heart flag to true.
 */
using UnityEngine;

public class Prismatic_5 : MonoBehaviour
{
    public GameObject door_5_prismatic;
    public GameObject player_5_prismatic;
    public GameObject heartLight_5_prismatic;
    public AudioClip blueJiguan_5_prismatic;
    private float alpha_heart_5_prismatic;
    private Door_5 doorControl;
    public bool isrunning_5_prismatic = true;
    private bool musicOne_5_prismatic = true;
    // Start is called before the first frame update
    void Start()
    {
        alpha_heart_5_prismatic = 1;
        // The door object must carry a Door_5 component, which is written when the fade ends.
        doorControl = door_5_prismatic.gameObject.GetComponent<Door_5>();
    }

    void FixedUpdate()
    {
        if (!isrunning_5_prismatic)
        {
            if (alpha_heart_5_prismatic >= 0.1f)
            {
                alpha_heart_5_prismatic -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
                // Deactivation stops further FixedUpdate calls, so this write happens once, in the
                // same step the fade ends.
                doorControl.isrunning_6_heart = true;
            }
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_heart_5_prismatic);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The running-flag check keeps repeated contacts from restarting the effect.
        if (player_5_prismatic == collision.gameObject && isrunning_5_prismatic)
        {
            isrunning_5_prismatic = false;
            heartLight_5_prismatic.gameObject.SetActive(true);
            PlayHeartAudio_5();
        }
    }

    void PlayHeartAudio_5()
    {
        if (musicOne_5_prismatic)
        {
            player_5_prismatic.GetComponent<AudioSource>().PlayOneShot(blueJiguan_5_prismatic);
            musicOne_5_prismatic = false;
        }
    }
}
