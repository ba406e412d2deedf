/*
 * Acts as the level's exit trigger. On player contact it pins the player to this position, turns
 * off Player_6 input, records go_6 on the shared Date_0, shows the death effect, removes the
 * player's Rigidbody2D so gravity stops, and plays a clip once. From then on, each physics tick
 * spins the background with growing speed and shrinks the player. When the player's x scale
 * reaches 0, Date_0.Save runs and scene Game007 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_6 : MonoBehaviour
{
    public GameObject player_6_go;         //声明地形角色
    public GameObject playerbg_6_go;      //声明地形背景
    public GameObject playerDie_6_go;     //声明层面角色死亡
    public Fragment_6 fragment_6_go;         //声明碎片

    public AudioClip blueJiguan_6_go;   //声明蓝色主题音

    private GameObject playerManager_6_go;
    private float rotateSpeed_6_go;               //旋转速度
    private bool isrunning_6_go;                 //角色是否进入

    private Date_0 playerControl_6_go;

    bool musicOne_6_go = true;

    // Use this for initialization
    void Start()
    {
        rotateSpeed_6_go = 600f;

        // The scene must contain an object named PlayerManager with a Date_0 component. Find
        // returns null otherwise, and the GetComponent call below would then throw.
        playerManager_6_go = GameObject.Find("PlayerManager");
        playerControl_6_go = playerManager_6_go.GetComponent<Date_0>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //角色会产生死亡动画
        if (isrunning_6_go == true)
        {
            //旋转加速
            rotateSpeed_6_go += 5f;

            //地形旋转
            playerbg_6_go.transform.Rotate(Vector3.forward * rotateSpeed_6_go * Time.deltaTime);
            // At 0.002 per tick, a player at scale 1 reaches 0 after about 500 ticks. Meanwhile
            // the spin speed rises by 5 per tick from 600.
            player_6_go.transform.localScale -= new Vector3(0.002f, 0.002f, 0f);
        }

        // This is checked every tick whether or not the trigger has fired. Save and LoadScene keep
        // being called on each tick until the scene actually changes.
        if(player_6_go.transform.localScale.x <= 0)
        {
            playerControl_6_go.Save();
            SceneManager.LoadScene("Game007");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_6_go == collision.gameObject)
        {
            //角色进入
            player_6_go.transform.position = gameObject.transform.position;

            //角色控制停止
            player_6_go.GetComponent<Player_6>().enabled = false;

            //数据保存
            playerControl_6_go.go_6 = true;

            //角色激活
            isrunning_6_go = true;

            //角色死亡图标激活
            playerDie_6_go.gameObject.SetActive(true);

            //毁掉刚体
            Destroy(player_6_go.GetComponent<Rigidbody2D>());

            PlayHeartAudio_6();

            // checkpoint_6 is set only when the Fragment_6 flag is false at the moment of entry;
            // otherwise it keeps its earlier value.
            if (fragment_6_go.isrunning_6_fragment == false)
            {
                playerControl_6_go.checkpoint_6 = 1;
            }
        }
    }

    void PlayHeartAudio_6()
    {
        // The flag makes the clip play at most once per instance, even if the trigger fires again.
        if (musicOne_6_go == true)
        {
            player_6_go.GetComponent<AudioSource>().PlayOneShot(blueJiguan_6_go);
            musicOne_6_go = false;
        }
    }
}
