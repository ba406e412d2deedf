/*
 * Makes a wooden platform that collapses after the player touches it. Once the player has been in
 * contact for 45 physics steps, the platform gains a Rigidbody2D so gravity takes it. From then on
 * it fades by 1/time_2_wood per step and deactivates at alpha 0.1 or below. Nothing here restores
 * it.
 */
using UnityEngine;

public class Wood_2 : MonoBehaviour
{
    public GameObject player_2_wood;
    public bool isPlayerInside_2_wood;
    private int timeDown;
    public int time_2_wood;
    private float alpha_2_wood;
    private void Start()
    {
        timeDown = 0;
        time_2_wood = 100;
        alpha_2_wood = 1;
    }
    private void FixedUpdate()
    {
        if(isPlayerInside_2_wood){
            timeDown++;
            if(timeDown>45){
                alpha_2_wood = alpha_2_wood - 1f/time_2_wood;
                // Step 46 is the first fading step, so the Rigidbody2D is added exactly once.
                if(timeDown==46){
                    gameObject.AddComponent<Rigidbody2D>();
                }
                gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,alpha_2_wood);
                // With 100, alpha reaches 0.1 after about 90 fading steps, roughly 135 steps after
                // the touch.
                if(alpha_2_wood<=0.1f){
                    gameObject.SetActive(false);
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_2_wood==collision.gameObject){
            isPlayerInside_2_wood = true;
        }
    }
}
