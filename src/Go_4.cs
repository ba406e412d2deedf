/*
 * An exit that, when the player touches it, pins the player in place, plays a spinning shrink and
 * then saves through Date_0 and loads the next scene. The trigger handler starts the sequence and
 * records progress. FixedUpdate animates it and, once the player's scale reaches zero, picks the
 * scene from Date_0.bingTuGO.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_4 : MonoBehaviour
{
    public GameObject player_4_go;
    public GameObject playerbg_4_go;
    public GameObject playerDie_4_go;
    public Fragment_4 fragment_A_4_go;
    public Fragment_4 fragment_B_4_go;

    private GameObject playerManager_4_go;
    public AudioClip blueJiguan_4_go;

    private float rotateSpeed_4_go;

    private bool isrunning_4_go;

    private Date_0 playerControl_4_go;

    private bool musicOne_4_go = true;


    // Start is called before the first frame update
    void Start()
    {
        rotateSpeed_4_go = 600f;
        playerManager_4_go = GameObject.Find("PlayerManager");
        playerControl_4_go = playerManager_4_go.gameObject.GetComponent<Date_0>();
    }

    private void FixedUpdate()
    {
        // Spin speed starts at 600 and grows by 5 each step, while the scale shrinks by 0.002 per
        // step; from a scale of 1, the player reaches zero after 500 steps.
        if (isrunning_4_go == true)
        {
            rotateSpeed_4_go += 5f;
            playerbg_4_go.transform.Rotate(Vector3.forward * rotateSpeed_4_go * Time.deltaTime);

            player_4_go.transform.localScale -= new Vector3(0.002f, 0.002f, 0f);
        }

        // Checked every step, not only while running; the save and scene load happen on the first
        // step on which the x scale is zero or below.
        if (player_4_go.transform.localScale.x <= 0f)
        {
            if(playerControl_4_go.bingTuGO==true)
            {
                playerControl_4_go.Save();
                SceneManager.LoadScene("Game007");
            }
            else
            {
                playerControl_4_go.Save();
                SceneManager.LoadScene("Game005");
            }

            
        }
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_4_go == collision.gameObject)
        {
            player_4_go.transform.position = gameObject.transform.position;
            player_4_go.GetComponent<Player_4>().enabled = false;
            playerControl_4_go.go_4 = true;
            isrunning_4_go = true;
            playerDie_4_go.gameObject.SetActive(true);

            // Without its Rigidbody2D, physics no longer moves the player away from the exit while
            // it shrinks.
            Destroy(player_4_go.GetComponent<Rigidbody2D>());

            PlayHeartAudio_4();

            // Either fragment being collected is enough; checkpoint_4 is set to 1 rather than
            // incremented, so collecting both still adds just one to the checkpoint sum in UI_3.
            if(fragment_A_4_go.isrunning_4_fragment==false || fragment_B_4_go.isrunning_4_fragment==false)
            {
                playerControl_4_go.checkpoint_4 = 1;
            }
        }
    }

    private void PlayHeartAudio_4()
    {
        if (musicOne_4_go == true)
        {
            player_4_go.GetComponent<AudioSource>().PlayOneShot(blueJiguan_4_go);
            musicOne_4_go = false;
        }
    }


}
