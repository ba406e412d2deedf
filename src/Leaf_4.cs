/*
 * Drifts a leaf down at a constant speed, gives it a random sideways push every 120 frames and
 * fades it out. When it becomes nearly invisible, or touches any trigger, it jumps back to its
 * start position at full opacity. It counts in Update, so timing depends on frame rate.
 */
using UnityEngine;

public class Leaf_4 : MonoBehaviour
{
    //声明变量
    //叶子的力度
    int leafForce_4_leaf;
    //叶子的初始坐标
    Vector3 leafPosition_4_leaf;
    //叶子停顿时间
    int timeCD_4_leaf = 30;
    //叶子透明度
    float alpha_4_leaf = 1f;

    void Start()
    {
        //获取叶子的初始坐标
        leafPosition_4_leaf = transform.position;
    }
    void Update()
    {
        // The counter starts at 30, so the first push comes 30 frames in; after each reset to 0 at
        // 120, the next push comes at 60.
        timeCD_4_leaf++;
        //移动下降
        gameObject.transform.Translate(new Vector3(0, 1, 0) * -0.5f * Time.deltaTime);
        //设置叶子移动
        if (timeCD_4_leaf == 60)
        {
            // The push is an integer from −30 to 29 along the leaf's right axis, so it can go
            // either way or be zero.
            leafForce_4_leaf = Random.Range(-30, 30);
            gameObject.GetComponent<Rigidbody2D>().AddForce(transform.right * leafForce_4_leaf);
        }
        else if (timeCD_4_leaf == 120)
        {
            timeCD_4_leaf = 0;
        }
        //碰撞透明度
        if (alpha_4_leaf >= 0.05f)
        {
            // At 0.003 per frame, it takes about 317 frames from 1 to fall below 0.05.
            alpha_4_leaf -= 0.003f;
        }
        else
        {
            gameObject.transform.position = leafPosition_4_leaf;
            alpha_4_leaf = 1f;
        }
        GetComponent<SpriteRenderer>().material.color = new Color(1, 1, 1, alpha_4_leaf);
    }
    //碰撞触发
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //透明度重置
        gameObject.transform.position = leafPosition_4_leaf;
        // Any trigger contact resets the leaf; the colliding object is not checked.
        alpha_4_leaf = 1f;
    }
}
