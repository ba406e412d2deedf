/*
 * A collectible heart. On the player's first touch it clears its running flag, activates an up
 * terrain piece and a light, and plays a clip once. FixedUpdate then fades the heart out while
 * moving that terrain upward. When the heart deactivates, its FixedUpdate stops, and the terrain
 * stops moving with it.
 */
using UnityEngine;

public class Heart_2 : MonoBehaviour {
    public GameObject terrain_up_2_2_heart;

    public GameObject player_2_heart;
    public GameObject heartLight_2_heart;
    public AudioClip blueJiguan_2_heart;

    private float alpha_heart_2_heart;

    private bool musicOne_2_heart = true;

    /// <summary>
    /// Back_2 reads this flag to switch the down heart and terrains 2 and 6.
    /// </summary>
    public bool isrunning_2_heart = true;

    void Start () {
        alpha_heart_2_heart = 1;

    }
	
	void FixedUpdate () {
		if(!isrunning_2_heart)
        {
            if (alpha_heart_2_heart >= 0.1f)
            {
                alpha_heart_2_heart -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_heart_2_heart);

            // Lifts the terrain at 10 units/s, but only while the heart is still fading. That
            // lasts about 46 steps, until alpha falls below 0.1.
            terrain_up_2_2_heart.gameObject.transform.Translate(new Vector3(0, 1, 0) * 10 * Time.deltaTime);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The flag check means only the first contact activates the terrain and light.
        if (player_2_heart == collision.gameObject && isrunning_2_heart)
        {
            isrunning_2_heart = false;
            terrain_up_2_2_heart.gameObject.SetActive(true);
            heartLight_2_heart.gameObject.SetActive(true);

            PlayHeartAudio_2();
        }
    }

    private void PlayHeartAudio_2()
    {
        if (musicOne_2_heart)
        {
            player_2_heart.GetComponent<AudioSource>().PlayOneShot(blueJiguan_2_heart);
            musicOne_2_heart = false;
        }
    }
}
