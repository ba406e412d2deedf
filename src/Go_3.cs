/*
 * Acts as the level goal. When the player enters, it snaps the player to the goal's centre,
 * disables Player_3 and the Rigidbody2D, records arrival in the PlayerManager's Date_0, and starts
 * an animation. It also sets checkpoint_3 if the fragment was collected. Each physics step
 * afterwards, the background spins ever faster and the player shrinks. When the x scale reaches
 * zero, it saves the data and loads one of two scenes, chosen by bingTuGO.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_3 : MonoBehaviour
{
   public GameObject player_3_go;   //玩家
   public GameObject playerbg_3_go;   
   public GameObject playerDie_3_go;   
   private GameObject playerManager_3_go;   //玩家数据
   private float rotateSpeed_3_go;
   public Fragment_3 fragment_3_go;   //碎片脚本
   private bool isrunning_3_go;
   private Date_0 playerControl_3_go;   //玩家数据脚本
   private bool musicOne_3_go = true;
   public AudioClip blueJiguan_3_go;
   private void Start()
   {
       rotateSpeed_3_go = 600;   //旋转初速度
       // Relies on an object named PlayerManager carrying Date_0 in the scene; without it, the
       // next line throws.
       playerManager_3_go = GameObject.Find("PlayerManager");   //获取玩家数据
       playerControl_3_go = playerManager_3_go.gameObject.GetComponent<Date_0>();   //获取数据的脚本
   }
   private void FixedUpdate()
   {
        if(isrunning_3_go){   
            // The speed rises by 5 each step from 600, and Rotate turns by speed times the fixed
            // delta, in degrees.
            rotateSpeed_3_go+=5;   //旋转速度加快
            playerbg_3_go.transform.Rotate (new Vector3 (0, 0, 1) * rotateSpeed_3_go * Time.deltaTime);   //播放旋转
            // Starting from scale 1, for example, the x scale reaches zero after 500 steps, which
            // triggers the scene load below.
            player_3_go.transform.localScale-=new Vector3(0.002f,0.002f,0);   //逐渐缩小
        }
        // Checked every step, but only the shrinking started by the trigger can bring the scale to
        // zero.
        if (player_3_go.transform.localScale.x <= 0){
            if(playerControl_3_go.bingTuGO){
               playerControl_3_go.Save();   //存储数据
               SceneManager.LoadScene("Game007");   //播放cg过场场景
        }else{
               playerControl_3_go.Save();   //存储数据
               SceneManager.LoadScene("Game004");   //播放cg过场场景
        }    
      }  
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_3_go==collision.gameObject){   //玩家和GO碰撞检测
            player_3_go.transform.position = gameObject.transform.position;   //玩家到中心
            player_3_go.GetComponent<Player_3>().enabled = false;   //玩家暂停能控制
            playerControl_3_go.go_3 = true;   //开关闸,判断已经到达go
            isrunning_3_go = true;   //执行变换和吸附的功能
            playerDie_3_go.gameObject.SetActive(true);
            // Removing the Rigidbody2D stops gravity and collisions from moving the player off the
            // goal while it shrinks.
            Destroy(player_3_go.GetComponent<Rigidbody2D>());
            PlayHeartAudio_3();
            //结算碎片
            if(fragment_3_go.isrunning_3_fragment==false)
            playerControl_3_go.checkpoint_3 = 1;  
        }
    }
    private void PlayHeartAudio_3()
    {
        if(musicOne_3_go){
            player_3_go.GetComponent<AudioSource>().PlayOneShot(blueJiguan_3_go);
            musicOne_3_go = false;
        }       
    }
}
