/*
 * Fragment pickup. Each step it shows UI_6's shared count in a text field. On the first player
 * contact it adds one to that count, clears its running flag, shows a light and plays a clip once.
 * After that it fades by 0.02 alpha per step and deactivates below 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fragment_6 : MonoBehaviour
{
    public GameObject player_6_fragment;
    public GameObject ui_6_fragment;
    public GameObject fragmentLight_6_fragment;
    public Text rank_6_fragment;
    private float alpha_6_fragment;
    public AudioClip blueJiguan_6_fragment;
    private UI_6 fragmentRank_6_fragment;
    private bool musicOne_6_fragment = true;
    public bool isrunning_6_fragment = true;
    // Start is called before the first frame update
    void Start()
    {
        fragmentRank_6_fragment = ui_6_fragment.GetComponent<UI_6>();
        alpha_6_fragment = 1;
    }

    void FixedUpdate()
    {
        // The text is refreshed every step, even before pickup, so it follows count changes made
        // by any script that writes rank_6_ui.
        rank_6_fragment.text = fragmentRank_6_fragment.rank_6_ui.ToString();
        if (!isrunning_6_fragment)
        {
            if (alpha_6_fragment >= 0.1f)
            {
                alpha_6_fragment -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
            }
            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_fragment);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Because the running flag is checked, one fragment can raise the count at most once.
        if (player_6_fragment == collision.gameObject && isrunning_6_fragment)
        {
            fragmentRank_6_fragment.rank_6_ui++;
            isrunning_6_fragment = false;
            fragmentLight_6_fragment.gameObject.SetActive(true);
            PlayHeartAudio_6();
        }
    }

    void PlayHeartAudio_6()
    {
        if (musicOne_6_fragment)
        {
            player_6_fragment.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_fragment);
            musicOne_6_fragment = false;
        }
    }
}
