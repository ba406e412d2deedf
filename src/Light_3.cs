/*
 * Shows a glow that starts at scale 0.01, grows 0.01 per axis each physics step and deactivates
 * itself after 50 steps, at a scale of about 0.51. The counter is never reset, so a re-enabled
 * glow hides again on its next step.
 */
using UnityEngine;

public class Light_3 : MonoBehaviour
{
    private int time_3_light;
    private void Start()
    {
        gameObject.transform.localScale = new Vector3(0.01f,0.01f,0);
    }
    private void FixedUpdate()
    {
        if(time_3_light<50){
            time_3_light ++;
        }
        gameObject.transform.localScale +=new Vector3(0.01f,0.01f,0);      //放大心形
        if(time_3_light>=50){
            gameObject.SetActive(false);      //禁用心形
        }
    }
}
