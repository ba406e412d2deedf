/*
 * A collectable that, on first contact with the player, raises the shared rank on UI_4, lights an
 * indicator, plays a sound once and then fades out. When the fade ends it disables itself and
 * tells the Back_4 on the same object as UI_4 to keep the fragment objects hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fragment_4 : MonoBehaviour
{
    public GameObject player_4_fragment;
    public GameObject ui_4_fragment;
    public Text rank_4_fragment;
    public GameObject fragmentLight_4_fragment;

    public AudioClip blueJiguan_4_fragment;

    private float alpha_4_fragment;

    private UI_4 fragmentRank_4_fragment;
    private Back_4 fragment_4_fragment;
    /// <summary>
    /// Starts true and is cleared once on pickup, which starts the fade and blocks further rank
    /// increments; Go_4 reads it to see whether the fragment was collected.
    /// </summary>
    public bool isrunning_4_fragment = true;

    private bool musicOne_4_fragment = true;

    // Start is called before the first frame update
    void Start()
    {
        fragmentRank_4_fragment = ui_4_fragment.GetComponent<UI_4>();
        fragment_4_fragment = ui_4_fragment.GetComponent<Back_4>();
        alpha_4_fragment = 1f;
    }

    void FixedUpdate()
    {
        // Refreshed every step from UI_4, so the text also shows increments made by other
        // fragments.
        rank_4_fragment.text = fragmentRank_4_fragment.rank_4_ui.ToString();
        if (isrunning_4_fragment == false)
        {
            // Alpha falls by 0.02 per step from 1, so after about 45 steps it drops below 0.1 and
            // the object is disabled, which also stops this FixedUpdate.
            if (alpha_4_fragment >= 0.1f)
            {
                alpha_4_fragment -= 0.02f;
            }
            else
            {
                gameObject.SetActive(false);
                fragment_4_fragment.isFragmentRunning_4_back = true;
            }

            GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_fragment);
        }


    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_4_fragment ==collision.gameObject && isrunning_4_fragment==true)
        {

            fragmentRank_4_fragment.rank_4_ui++;
            isrunning_4_fragment = false;
            fragmentLight_4_fragment.gameObject.SetActive(true);

            PlayHeartAudio_4();
            
        }
    }

    private void PlayHeartAudio_4()
    {
        if (musicOne_4_fragment == true)
        {
            player_4_fragment.GetComponent<AudioSource>().PlayOneShot(blueJiguan_4_fragment);
            musicOne_4_fragment = false;
        }
    }




}
