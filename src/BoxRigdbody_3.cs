/*
 * Removes the Rigidbody2D from the assigned box half a second after the box first enters this
 * trigger; the flag limits this to one time.
 */
using UnityEngine;

public class BoxRigdbody_3 : MonoBehaviour
{
    public GameObject box_up_3_bug;   //上方的地砖
   public bool isrunning_6_heart = true;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(box_up_3_bug==collision.gameObject && isrunning_6_heart)
        {   
            isrunning_6_heart=false;
            // The 0.5 s delay lets the box keep moving briefly before physics stops acting on it.
            Destroy(box_up_3_bug.gameObject.GetComponent<Rigidbody2D>(),0.5f);
        }
    }
}
