/*
 * A collectible fragment. On the player's first touch it sets UI_2's fragment flag, adds 1 to
 * UI_2's rank, shows a light object and plays a clip once. FixedUpdate then fades the sprite out
 * and deactivates it, and on every step it copies UI_2's rank into the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fragment_2 : MonoBehaviour {
    public GameObject player_2_fragment;
    public GameObject ui_2_fragment;
    public Text rank_2_fragment;
    public GameObject fragmentLight_2_fragment;
    public AudioClip blueJiguan_2_fragment;

    /// <summary>
    /// Stays true until the player collects the fragment. Back_2 and Go_2 read it to learn whether
    /// that has happened.
    /// </summary>
    public bool isrunning_2_fragment = true;

    private float alpha_2_fragment;

    private UI_2 fragmentRank_2_fragment;

    private bool musicOne_2_fragment = true;

    void Start () {
        fragmentRank_2_fragment = ui_2_fragment.GetComponent<UI_2>();
        alpha_2_fragment = 1;
    }
	
	void FixedUpdate () {
        // The label is refreshed every step, so it tracks rank changes made by any code.
        rank_2_fragment.text = fragmentRank_2_fragment.rank_2_ui.ToString();

        if (!isrunning_2_fragment)
        {
            // Alpha starts at 1 and drops 0.02 per step, falling below 0.1 after roughly 46 steps.
            // Deactivating the object then also stops this FixedUpdate.
            if (alpha_2_fragment >= 0.1f)
            {
                alpha_2_fragment -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_2_fragment);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The isrunning check keeps a second trigger contact from counting the fragment again.
        if(player_2_fragment == collision.gameObject && isrunning_2_fragment)
        {
            fragmentRank_2_fragment.fragmentok_2_ui = true;
            fragmentRank_2_fragment.rank_2_ui += 1;

            isrunning_2_fragment = false;

            fragmentLight_2_fragment.gameObject.SetActive(true);

            PlayHeartAudio_2();
        }
    }

    private void PlayHeartAudio_2()
    {
        // The clip plays through the player's AudioSource, and the flag limits it to at most one
        // play.
        if (musicOne_2_fragment)
        {
            player_2_fragment.GetComponent<AudioSource>().PlayOneShot(blueJiguan_2_fragment);
            musicOne_2_fragment = false;
        }
    }
}
