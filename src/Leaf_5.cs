/*
 * Falling leaf: it drifts down at 0.5 units per second every frame, gets a random sideways push
 * every 120 frames, and fades out. It returns to its start position when it has faded or when it
 * touches any trigger. Update runs per frame, so all of these timings depend on frame rate.
 */
using UnityEngine;

public class Leaf_5 : MonoBehaviour
{
    //落叶片
    private int leafForce_5_leaf;
    private Vector3 leafPosition_5_leaf;
    /// <summary>
    /// Starting at 30 makes the first push come after 30 frames. Later pushes come 120 frames
    /// apart: the counter goes from 60 to 120, resets to 0, then climbs back to 60.
    /// </summary>
    private int timeCD_5_leaf=30;
    private float alpha_5_leaf = 1;
    // Start is called before the first frame update
    void Start()
    {
        leafPosition_5_leaf = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        timeCD_5_leaf++;
        gameObject.transform.Translate(new Vector3(0, 1, 0) * -0.5f * Time.deltaTime);
        if (timeCD_5_leaf == 60)
        {
            // The integer range gives -30 to 29, applied along the leaf's own right axis.
            leafForce_5_leaf = Random.Range(-30, 30);
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right* leafForce_5_leaf);
        }
        else if (timeCD_5_leaf == 120)
        {
            timeCD_5_leaf = 0;
        }
        // From 1, steps of 0.003 take about 317 frames to fall below 0.05, and then the leaf
        // respawns fully opaque.
        if (alpha_5_leaf >= 0.05f)
        {
            alpha_5_leaf -= 0.003f;
        }
        else
        {
            gameObject.transform.position = leafPosition_5_leaf;
            alpha_5_leaf = 1;
        }
        GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_5_leaf);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any trigger contact resets the leaf, not only contact with the player.
        gameObject.transform.position = leafPosition_5_leaf;
        alpha_5_leaf = 1;
    }
}
