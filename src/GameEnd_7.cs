/*
 * Fades a text sprite in, then out, then swaps it for a second object, all driven by physics
 * ticks. The alpha rises from 0.25 in steps of 0.002 until it passes 0.85, which takes about 300
 * ticks. It then falls from its own starting value of 1 toward 0.05. After that, the text is
 * hidden and gameEnd_7_end is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEnd_7 : MonoBehaviour
{
    public GameObject gameTxt_7_end;        //声明勿慌文字
    public GameObject gameEnd_7_end;        //声明开启

    /// <summary>
    /// The fade-out counts down from this separate value rather than from where the fade-in
    /// stopped, so the text steps from about 0.85 to 1 when the fade-out begins.
    /// </summary>
    private float alpha_7_end = 1f;        //声明文字透明度
    private float alpha_2_7_end = 0.25f;    //声明文字透明度

    // Use this for initialization
    void Start()
    {
        //现在文字透明度为0.25
        gameTxt_7_end.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0.25f);
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //文字逐渐明显
        if(alpha_2_7_end <= 0.85f)
        {
            alpha_2_7_end += 0.002f;
            gameTxt_7_end.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_2_7_end);
        }
        //逐渐消失
        else if(alpha_7_end >= 0.05f)
        {
            // Going from 1 to below 0.05 at 0.002 per tick takes about 475 ticks.
            alpha_7_end -= 0.002f;
            gameTxt_7_end.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_7_end);
        }
        //关闭自身，开启决战界面
        else
        {
            gameTxt_7_end.gameObject.SetActive(false);
            gameEnd_7_end.gameObject.SetActive(true);
        }
    }
}
