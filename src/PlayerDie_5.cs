/*
 * Death effect: it follows the player's position and fades from alpha 1 by 0.02 per physics step.
 * It deactivates itself at or below 0.1, after about 45 steps.
 */
using UnityEngine;

public class PlayerDie_5 : MonoBehaviour
{
    //玩家死亡
    public GameObject player_5_die;
    private float alpha_5_die;
    // Start is called before the first frame update
    void Start()
    {
        alpha_5_die = 1;
    }

    void FixedUpdate()
    {
        gameObject.transform.position = player_5_die.gameObject.transform.position;
        alpha_5_die -= 0.02f;
        GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_die);
        if (alpha_5_die <= 0.1f)
        {
            gameObject.SetActive(false);
        }
    }
}
