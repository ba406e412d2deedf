/*
 * Cloud pickup. On the first player contact the running flag clears, two cloud sprites and a light
 * are shown, and a clip plays once. From the next physics step this sprite fades out while the
 * clouds fade in, each by 0.02 alpha per step, until this object deactivates itself. Back_6 reads
 * the running flag to hide its partner object.
 */
using UnityEngine;

public class Cloud_6 : MonoBehaviour
{
    public GameObject cloud_1_6_cloud;
    public GameObject cloud_2_6_cloud;
    public GameObject player_6_cloud;
    public GameObject cloudLight_6_cloud;
    public AudioClip blueJiguan_6_cloud;
    private float alpha_heart_6_cloud;
    private float alpha_terrain_6_cloud;
    private bool musicOne_6_cloud = true;
    public bool isrunning_6_cloud = true;
    // Start is called before the first frame update
    void Start()
    {
        alpha_terrain_6_cloud = 0.1f;
        alpha_heart_6_cloud = 1;
        // The clouds start at 0.1 alpha, which is the value alpha_terrain_6_cloud starts from, so
        // the fade-in continues without a jump.
        cloud_1_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0.1f);
        cloud_2_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 0.1f);
    }

    void FixedUpdate()
    {
        if (!isrunning_6_cloud)
        {
            // From 1, about 45 steps of 0.02 bring the heart alpha below 0.1. By then the terrain
            // alpha is near 0.1 + 45 × 0.02 = 1.0.
            if (alpha_heart_6_cloud >= 0.1f)
            {
                alpha_terrain_6_cloud += 0.02f;
                alpha_heart_6_cloud -= 0.02f;
            }
            else
            {
                // Deactivation stops later FixedUpdate calls. The three colour writes below still
                // run once in this step and apply alpha_terrain_6_cloud to the clouds.
                gameObject.SetActive(false);
                cloud_1_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 1);
                cloud_2_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, 1);
            }
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_heart_6_cloud);
            cloud_1_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_terrain_6_cloud);
            cloud_2_6_cloud.GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_terrain_6_cloud);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The running-flag check makes the pickup fire only on the first contact.
        if (player_6_cloud == collision.gameObject && isrunning_6_cloud)
        {
            isrunning_6_cloud = false;
            cloud_1_6_cloud.gameObject.SetActive(true);
            cloud_2_6_cloud.gameObject.SetActive(true);
            cloudLight_6_cloud.gameObject.SetActive(true);
            PlayHeartAudio_6();
        }
    }

    /// <summary>
    /// The musicOne flag limits the clip to one play; the player object must have an AudioSource.
    /// </summary>
    void PlayHeartAudio_6()
    {
        if (musicOne_6_cloud)
        {
            player_6_cloud.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_cloud);
            musicOne_6_cloud = false;
        }
    }
}
