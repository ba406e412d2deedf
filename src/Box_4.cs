/*
 * Tracks whether two set objects both overlap this trigger: the trigger callbacks keep one flag
 * per object, and Update combines them into the public isrunning_3_box every frame.
 */
using UnityEngine;

public class Box_4 : MonoBehaviour
{
    public GameObject box_up_up_4_box;
    public GameObject box_up_down_4_box;

    private bool box_up_up_isrunning_4_box;
    private bool box_up_down_isrunning_4_box;

    public bool isrunning_3_box;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // True only while both objects are inside; if either one leaves, the result is false on
        // the next frame.
        if(box_up_up_isrunning_4_box==true && box_up_down_isrunning_4_box==true)
        {
            isrunning_3_box = true;
        }
        else
        {
            isrunning_3_box = false;
        }
    }

    /// <summary>
    /// There is no Enter handler; Stay sets the flag again on every physics step of overlap, and
    /// Exit clears it.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if(box_up_up_4_box==collision.gameObject)
        {
            box_up_up_isrunning_4_box = true;
        }
        if(box_up_down_4_box==collision.gameObject)
        {
            box_up_down_isrunning_4_box = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (box_up_up_4_box == collision.gameObject)
        {
            box_up_up_isrunning_4_box = false;
        }
        if (box_up_down_4_box == collision.gameObject)
        {
            box_up_down_isrunning_4_box = false;
        }
    }
}
