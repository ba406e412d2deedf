/*
 * Acts as a pressure button. When the assigned box first enters its trigger, it swaps which of two
 * region objects is active, clears isrunning_3_button (Back_3 reads this flag) and schedules
 * removal of the box's Rigidbody2D. Update then sinks the button top for 30 frames.
 */
using UnityEngine;

public class Button_3 : MonoBehaviour
{
   public GameObject box_up_down_3_button;
   public GameObject button_up_top_3_button;
   public GameObject region_up_right_3_button;
public GameObject region_up_left_3_button;
   public bool isrunning_3_button = true;
   private int timeButtonTopDown_3_button;
   private void Start()
   {
       
   }
   private void Update()
   {
       if(isrunning_3_button == false)
       {
           // Counts rendered frames, not time, so the press lasts 30 frames; at 60 fps that is
           // about 0.5 s at 0.15 units/s, roughly 0.075 units of travel.
           timeButtonTopDown_3_button ++;
           if (timeButtonTopDown_3_button <= 30)
           {
            button_up_top_3_button.transform.Translate(new Vector3(0,1,0) * -0.15f *Time.deltaTime);      //下砸
           }    
       }
   }
   private void OnTriggerEnter2D(Collider2D collision)
   {

     if(box_up_down_3_button==collision.gameObject&& isrunning_3_button)
     {
        region_up_right_3_button.gameObject.SetActive(true);
        region_up_left_3_button.gameObject.SetActive(false);
         isrunning_3_button=false;
         Destroy(box_up_down_3_button.gameObject.GetComponent<Rigidbody2D>(),0.5f);
     }
   }
}
