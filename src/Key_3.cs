/*
 * Handles a key pickup that removes a wall. The player's first touch clears isrunning_3_key, shows
 * the glow object and plays a single sound. Back_3 watches the same flag to rebuild the layout.
 * Each physics step after that, one alpha value lowered by 0.02 is applied to key_up_bg_3_key and
 * the wall. Below 0.1, the key object and the wall are deactivated.
 */
using UnityEngine;

public class Key_3 : MonoBehaviour
{
    public GameObject ui_3_key;
   public GameObject boxWall_3_key;   //地板
    public GameObject box_up_up_3_key;
    public GameObject player_3_key;
    public GameObject key_up_bg_3_key;
    public GameObject keylight_3_key;
    public AudioClip blueJiguan_3_key;
   public bool isrunning_3_key = true;
   float alpha_3_key;   //隐藏崩塌后墙体
   private bool musicOne_3_key = true;
   private void Start()
   {
       alpha_3_key =1;
   }
   private void FixedUpdate()
   {
       if(!isrunning_3_key)   //若解除了左方对人物的阻挡
       {
           if(alpha_3_key>=0.1f)   //隐藏钥匙的透明度
           {
               alpha_3_key-=0.02f;
           }
           else
           {
               gameObject.SetActive(false);
              boxWall_3_key.gameObject.SetActive(false);
           }
         // The fade goes to key_up_bg_3_key, not to this object's own renderer.
         key_up_bg_3_key.GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_key);   //隐藏钥匙
       boxWall_3_key.GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_key); 
       
       }
   }
   private void OnTriggerEnter2D(Collider2D collision)
   {
       if(player_3_key==collision.gameObject && isrunning_3_key)
       {
           isrunning_3_key=false;
           keylight_3_key.gameObject.SetActive(true);
           PlayHeartAudio_3();
       }
   }
   private void PlayHeartAudio_3()
   {
       // The flag makes the sound play only once.
       if(musicOne_3_key){
            player_3_key.GetComponent<AudioSource>().PlayOneShot(blueJiguan_3_key);
            musicOne_3_key = false;
        }      
   }
}
