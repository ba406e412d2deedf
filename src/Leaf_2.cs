/*
 * A falling leaf driven per frame. It sinks at 0.5 units/s and fades by 0.003 each frame, with a
 * random horizontal force every 120 frames. It returns to where it spawned at full alpha once
 * faded or on touching any trigger.
 */
using UnityEngine;

public class Leaf_2 : MonoBehaviour {
    private int leafForce_2_leaf;
    private Vector3 leafPosition_2_leaf;
    /// <summary>
    /// The initial 30 puts the first push at frame 30, then one every 120 frames.
    /// </summary>
    private int timeCD_2_leaf = 30;
    private float alpha_2_leaf = 1;

    void Start () {
        leafPosition_2_leaf = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        timeCD_2_leaf++;

        gameObject.transform.Translate(new Vector3(0, 1, 0) * -0.5f * Time.deltaTime);

        if (timeCD_2_leaf == 60)
        {
            // Int Random.Range yields -30 to 29. A negative value pushes against transform.right.
            leafForce_2_leaf = Random.Range(-30, 30);
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right * leafForce_2_leaf);
        }
        else if (timeCD_2_leaf == 120)
        {
            timeCD_2_leaf = 0;
        }
          
        // About 317 frames take alpha from 1 to below 0.05 before the reset.
        if (alpha_2_leaf >= 0.05f)
        {
            alpha_2_leaf -= 0.003f;
        }
        else
        {
            gameObject.transform.position = leafPosition_2_leaf;
            alpha_2_leaf = 1;
        }
        GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_2_leaf);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any trigger collider resets the leaf exactly as the end of the fade does.
        gameObject.transform.position = leafPosition_2_leaf;
        alpha_2_leaf = 1;
    }
}
