/*
 * Makes a platform that crumbles when the player enters its trigger. While isPlayerInside is set,
 * it loses 1/time_2_stone alpha per physics step and deactivates at 0.1 or below. After
 * StoneControl_2 clears the flag, it regains alpha at the same rate.
 */
using UnityEngine;

public class Stone_2 : MonoBehaviour
{
    public GameObject player_2_stone;
    public bool isPlayerInside;
    public int time_2_stone;
    private float alpha_2_stone;
    private void Start()
    {
        // With 60, alpha goes from 1 down to 0.1 in 54 steps.
        time_2_stone = 60;
        alpha_2_stone = 1;
    }
    private void FixedUpdate()
    {
        if(isPlayerInside){
            alpha_2_stone = alpha_2_stone - 1f/time_2_stone;
            gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,alpha_2_stone);
            if(alpha_2_stone<=0.1f){
                gameObject.SetActive(false);
            }
        }else{
            // The check happens before adding, so the last increase can carry alpha slightly above
            // 1.
            if(alpha_2_stone<=1){
                alpha_2_stone = alpha_2_stone + 1f/time_2_stone;
                gameObject.GetComponent<SpriteRenderer>().material.color = new Color(1,1,1,alpha_2_stone);
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(player_2_stone==collision.gameObject){
            isPlayerInside = true;
        }
    }
}
