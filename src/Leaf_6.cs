/*
 * Loops a falling-leaf effect once per rendered frame, because it uses Update rather than
 * FixedUpdate. The leaf drifts down, gets one random sideways push in every 120-frame cycle and
 * fades by 0.003 per frame. It jumps back to its starting position at full alpha when nearly
 * invisible or when it touches any trigger.
 */
using UnityEngine;

public class Leaf_6 : MonoBehaviour
{
    private int leafForce_6_leaf;
    private Vector3 leafPosition_6_leaf;

    /// <summary>
    /// Starting at 30 puts the first push 30 frames in; later pushes come every 120 frames.
    /// </summary>
    private int timeCD_6_leaf = 30;
    private float alpha_6_leaf = 1f;

    // Use this for initialization
    void Start()
    {
        leafPosition_6_leaf = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        timeCD_6_leaf++;

        gameObject.transform.Translate(Vector3.up * -0.5f * Time.deltaTime);

        //飘动
        if (timeCD_6_leaf == 60)
        {
            // An int Random.Range with these bounds gives -30 to 29, so a push of 0 can happen.
            leafForce_6_leaf = Random.Range(-30, 30);
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right * leafForce_6_leaf);
        }
        else if (timeCD_6_leaf == 120)
        {
            timeCD_6_leaf = 0;
        }

        if (alpha_6_leaf >= 0.05f)
        {
            // A full fade from 1 to below 0.05 takes about 317 frames.
            alpha_6_leaf -= 0.003f;
        }
        else
        {
            gameObject.transform.position = leafPosition_6_leaf;
            alpha_6_leaf = 1f;
        }

        GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_6_leaf);

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any collider resets the leaf, not only the player.
        gameObject.transform.position = leafPosition_6_leaf;
        alpha_6_leaf = 1f;
    }
}
