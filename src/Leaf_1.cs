/*
 * A falling leaf, updated per frame. It drifts down at 0.5 units/s and fades by 0.003 a frame, and
 * gets a random sideways push every 120 frames. When nearly invisible, or on any trigger contact,
 * it jumps back to its start position at full alpha.
 */
using UnityEngine;

public class Leaf_1 : MonoBehaviour {
    private int leafForce_1_leaf;
    private Vector3 leafPosition_1_leaf;
    /// <summary>
    /// Starts at 30, so the first push comes 30 frames in, and later pushes come every 120 frames.
    /// </summary>
    private int timeCD_1_leaf = 30;
    private float alpha_1_leaf = 1;

    void Start () {
        leafPosition_1_leaf = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        timeCD_1_leaf++;

        gameObject.transform.Translate(new Vector3(0, 1, 0) * -0.5f * Time.deltaTime);

        if (timeCD_1_leaf == 60)
        {
            // The integer range gives -30 to 29. The sign chooses left or right along
            // transform.right.
            leafForce_1_leaf = Random.Range(-30, 30);
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right * leafForce_1_leaf);
        }
        else if (timeCD_1_leaf == 120)
        {
            timeCD_1_leaf = 0;
        }
          
        // From 1 at 0.003 a frame, alpha passes 0.05 after about 317 frames, and the leaf then
        // restarts from its spawn point.
        if (alpha_1_leaf >= 0.05f)
        {
            alpha_1_leaf -= 0.003f;
        }
        else
        {
            gameObject.transform.position = leafPosition_1_leaf;
            alpha_1_leaf = 1;
        }
        GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_1_leaf);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Contact with any trigger resets the leaf, the same as a finished fade.
        gameObject.transform.position = leafPosition_1_leaf;
        alpha_1_leaf = 1;
    }
}
