/*
 * Makes a falling leaf. Each frame it drifts down at 0.5 units/s and fades by 0.003 alpha. Once
 * per 120-frame cycle, at frame 60, it gets a random sideways push through its Rigidbody2D. When
 * alpha drops below 0.05, or when anything enters its trigger, it jumps back to its start position
 * at full opacity.
 */
using UnityEngine;

public class Leaf_3 : MonoBehaviour
{
    private int leafForce_3_leaf;   //施加力度
    private Vector3 leafPosition_3_leaf;   //树叶位置
    /// <summary>
    /// Starting at 30 makes the first push come 30 frames in; later pushes come every 120 frames.
    /// </summary>
    private int timeCD_3_leaf = 30;   //冷却时间
    private float alpha_3_leaf = 1;   //透明度
    private void Start()
    {
        leafPosition_3_leaf = transform.position;
    }
    private void Update()
    {
        timeCD_3_leaf++;   //冷却
        gameObject.transform.Translate(new Vector3(0,1,0) * -0.5f * Time.deltaTime);   //下落
        if(timeCD_3_leaf==60)
        {
            // Range with ints excludes the upper bound, so the force runs from -30 to 29 along the
            // leaf's right axis.
            leafForce_3_leaf = Random.Range(-30,30);   //赋值随机力度
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right*leafForce_3_leaf);   //左右

        }
        else if(timeCD_3_leaf==120)
        timeCD_3_leaf=0;
        // From 1, the fade takes about 317 frames; it runs in Update, so its duration depends on
        // frame rate.
        if(alpha_3_leaf>=0.05f)
        {
            alpha_3_leaf-=0.003f;
        }
        else{
            gameObject.transform.position = leafPosition_3_leaf;   //回到原位置
            alpha_3_leaf = 1;  
        }
        GetComponent<SpriteRenderer>().material.color = new Color (1,1,1,alpha_3_leaf); 
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any collider entering the trigger resets the leaf, not only the player.
        gameObject.transform.position = leafPosition_3_leaf;
        alpha_3_leaf = 1;
    }
}
