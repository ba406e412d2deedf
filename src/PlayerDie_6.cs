using UnityEngine;

/// <summary>
/// Death marker that follows the player and fades out over about 45 steps.
/// </summary>
public class PlayerDie_6 : MonoBehaviour
{
    public GameObject player_6_die;        //声明角色
    private float alpha_6_die;                 //声明透明度
    // Use this for initialization
    void Start()
    {
        alpha_6_die = 1f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Copies position every step, so it stays on the player while that object moves.
        gameObject.transform.position = player_6_die.gameObject.transform.position;

        alpha_6_die -= 0.02f;
        GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_6_die);

        if(alpha_6_die <= 0.1f)
        {
            gameObject.SetActive(false);
        }
    }
}
