/*
 * Handles a collectable fragment. On the player's first touch it marks the UI_3 script as having a
 * fragment, adds one to that script's count, shows the glow object and plays a single sound
 * through the player's AudioSource. Each physics step it copies the UI count into the Text. Once
 * collected, it fades its own sprite before deactivating itself. Go_3 and Back_3 read
 * isrunning_3_fragment to learn it was collected.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fragment_3 : MonoBehaviour
{
   public GameObject player_3_fragment;   //玩家
   public GameObject ui_3_fragment;   //UI
   public Text rank_3_fragment;   //显示碎片数
   public GameObject fragmentLight_3_fragment;   //发光
   public bool isrunning_3_fragment = true;
   private float alpha_3_fragment;   //用于隐藏
   private UI_3 fragmentRank_3_fragment;
   private bool musicOne_3_fragment = true;
   public AudioClip blueJiguan_3_fragment;


   private void Start()
   {
       fragmentRank_3_fragment = ui_3_fragment.GetComponent<UI_3>();   //获取UI脚本中的内容
       alpha_3_fragment = 1;
   }
   private void FixedUpdate()
   {
       // Runs every step, even before collection, so the Text always shows UI_3's current count.
       rank_3_fragment.text=fragmentRank_3_fragment.rank_3_ui.ToString();   //显示收集碎片数量，转化string
       if(!isrunning_3_fragment)   //若解除了以下功能
       {
           // Starting at 1 and dropping 0.02 per step, alpha falls below 0.1 after about 46 steps;
           // disabling the object then stops this FixedUpdate.
           if(alpha_3_fragment>=0.1f)   //隐藏透明度
           {
               alpha_3_fragment-=0.02f;
           }
           else
           {
               gameObject.SetActive(false);
           }
         // Also runs on the step that disables the object, so the last alpha is still applied.
         GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_fragment);   //隐藏碎片
       }
   }
   private void OnTriggerEnter2D(Collider2D collision)
   {
       if(player_3_fragment==collision.gameObject&& isrunning_3_fragment)
       {
           fragmentRank_3_fragment.fragmentok_3_ui = true;   //判断碎片已收集
           fragmentRank_3_fragment.rank_3_ui=fragmentRank_3_fragment.rank_3_ui+1;
           isrunning_3_fragment=false;   //解除初始功能
           fragmentLight_3_fragment.gameObject.SetActive(true);   //启动发光
           PlayHeartAudio_3();
       }
   } 
   private void PlayHeartAudio_3()
   {
       // The flag makes the sound play only once, even if this method is reached again.
       if(musicOne_3_fragment){
            player_3_fragment.GetComponent<AudioSource>().PlayOneShot(blueJiguan_3_fragment);
            musicOne_3_fragment = false;
        }      
   }
}
