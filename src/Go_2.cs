/*
 * Exit portal for level 2. When the player enters the trigger, it pins the player there and
 * disables Player_2 and its Rigidbody2D. It also shows the die effect, plays a clip once and
 * records progress in the shared Date_0. From then on FixedUpdate spins the player background
 * faster and faster while shrinking the player. When the player's x scale reaches 0, it saves
 * Date_0 and loads one of two scenes, chosen by bingTuGO.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_2 : MonoBehaviour {
    public GameObject player_2_go;
    public GameObject playerbg_2_go;
    public GameObject playerDie_2_go;

    public Fragment_2 fragment_2_go;

    public AudioClip blueJiguan_2_go;

    private GameObject playerManager_2_go;

    private float rotateSpeed_2_go;
    private bool isrunning_2_go;
    private Date_0 playerControl_2_go;

    private bool musicOne_2_go = true;

    void Start () {
        // Starting spin in degrees per second. Once running, it grows by 5 each step.
        rotateSpeed_2_go = 600;
        // Needs an object named PlayerManager that carries Date_0 to be present in the scene.
        playerManager_2_go = GameObject.Find("PlayerManager");
        playerControl_2_go = playerManager_2_go.gameObject.GetComponent<Date_0>();
    }
	
	void FixedUpdate () {

		if(isrunning_2_go == true)
        {
            rotateSpeed_2_go += 5;
            // The speed rises by 5 per step, so after 100 steps the background turns at 1100
            // degrees per second.
            playerbg_2_go.transform.Rotate(new Vector3(0f, 0f, 1f) * rotateSpeed_2_go * Time.deltaTime);
            
            // Shrinks by 0.002 per step. From a scale of 1, x reaches 0 after 500 steps and the
            // scene change below fires.
            player_2_go.transform.localScale -= new Vector3(0.002f, 0.002f, 0f);
        }

        if(player_2_go.transform.localScale.x <= 0)
        {
            if(playerControl_2_go.bingTuGO == true)
            {
                playerControl_2_go.Save();
                SceneManager.LoadScene("Game007"); //返回病房
            }
            else
            {
                playerControl_2_go.Save();
                SceneManager.LoadScene("Game003"); //游戏场景3
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (player_2_go == collision.gameObject)
        {
            player_2_go.transform.position = gameObject.transform.position;
            // With movement disabled and the Rigidbody2D removed, the player stays fixed on the
            // portal while the shrink plays.
            player_2_go.GetComponent<Player_2>().enabled = false;
            playerControl_2_go.go_2 = true;
            isrunning_2_go = true;
            playerDie_2_go.gameObject.SetActive(true);
            Destroy(player_2_go.GetComponent<Rigidbody2D>());

            PlayHeartAudio_2();

            // checkpoint_2 is set only if the fragment was collected before reaching the exit.
            // UI_1 adds the checkpoints together into its rank.
            if (fragment_2_go.isrunning_2_fragment == false)
            {
                playerControl_2_go.checkpoint_2 = 1;
            }
        }
    }

    private void PlayHeartAudio_2()
    {
        if (musicOne_2_go)
        {
            player_2_go.GetComponent<AudioSource>().PlayOneShot(blueJiguan_2_go);
            musicOne_2_go = false;
        }
    }
}
