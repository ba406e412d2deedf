/*
 * Handles a heart pickup that opens a wall. The player's first touch clears isrunning_3_heart,
 * shows the glow object and plays a single sound. From then on, each physics step lowers one alpha
 * value by 0.02 and applies it to both the heart sprite and the wall sprite. Once the alpha falls
 * below 0.1, both objects are deactivated. Back_3 reads the same flag to hide heart_down_3_back.
 */
using UnityEngine;

public class Heart_3 : MonoBehaviour
{
   public GameObject boxWall_3_heart;   //地板
    public GameObject player_3_heart;
    public GameObject heartLight_3_heart;
    public AudioClip blueJiguan_3_heart;
   public bool isrunning_3_heart = true;
   float alpha_3_heart;   //隐藏崩塌后墙体
   private bool musicOne_3_heart = true;
   private void Start()
   {
    alpha_3_heart =1;   //隐藏心形图案时间间隔
   }
   private void FixedUpdate()
   {
       if(!isrunning_3_heart)   //若解除了上方对人物的阻挡
       {
           // From 1 in 0.02 steps, the fade takes about 46 physics steps.
           if(alpha_3_heart>=0.1f)   //隐藏心形图的透明度
           {
               alpha_3_heart-=0.02f;
           }
           else
           {
               // The wall is turned off in the same step, because deactivating this object ends
               // its FixedUpdate calls.
               gameObject.SetActive(false);
              boxWall_3_heart.gameObject.SetActive(false);
           }
         GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_heart);   //隐藏心形
       boxWall_3_heart.GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_heart); 
       
       }
   }
   private void OnTriggerEnter2D(Collider2D collision)
   {
       if(player_3_heart==collision.gameObject&& isrunning_3_heart)
       {
           isrunning_3_heart=false;
           heartLight_3_heart.gameObject.SetActive(true);
           PlayHeartAudio_3();
       }
   } 
   private void PlayHeartAudio_3()
   {
       // The flag makes the sound play only once.
       if(musicOne_3_heart){
            player_3_heart.GetComponent<AudioSource>().PlayOneShot(blueJiguan_3_heart);
            musicOne_3_heart = false;
        }      
   }
}
