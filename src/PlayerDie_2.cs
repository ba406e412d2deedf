/*
 * Keeps its position on the player each physics step while fading from alpha 1 by 0.02 per step.
 * It deactivates once alpha is 0.1 or less, after about 45 steps.
 */
using UnityEngine;

public class PlayerDie_2 : MonoBehaviour {
    public GameObject player_2_die;

    private float alpha_2_die;

    void Start () {
        alpha_2_die = 1;
    }
	
	void FixedUpdate () {
        // Follows the player every step, so the effect stays on the player even while the player
        // moves or shrinks.
        gameObject.transform.position = player_2_die.gameObject.transform.position;

        alpha_2_die -= 0.02f;

        GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_2_die);

        if(alpha_2_die <= 0.1f)
        {
            gameObject.SetActive(false);
        }
	}
}
