/*
 * Moves the player left or right from two on-screen buttons and rolls a background sprite to
 * match. Start loads the costume index from Date_0 on "PlayerManager"; it must be a valid index
 * into playerbgSprites_4_player. FixedUpdate turns the OnButtonPressed states into a speed each
 * step.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_4 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_4_player;
    //背景
    public GameObject playerbg_4_player;
    //右按钮
    public GameObject right_button_4_player;
    //左按钮
    public GameObject left_button_4_player;
    //角色经理
    GameObject playerManager_4_player;
    //背景角色皮肤
    public Sprite[] playerbgSprites_4_player;
    //背景角色皮肤绘制
    SpriteRenderer playerbgSprite_4_player;
    //实际角色速度
    public float moveSpeedApply_4_player;
    //角色速度
    public float moveSpeed_4_player;
    //角色旋转速度
    public float rotateSpeed_4_player;
    //右按钮按下
    OnButtonPressed rightControl;
    //左按钮按下
    OnButtonPressed leftControl;
    //人物管理系数
    Date_0 playerControl;

    /// <summary>
    /// "PlayerManager" must exist in the scene, or Find returns null and the next line fails.
    /// </summary>
    void Start()
    {
        //场景初始化开始 场景应用
        //查找角色经理
        playerManager_4_player = GameObject.Find("PlayerManager");
        //查找人物管理系数
        playerControl = playerManager_4_player.gameObject.GetComponent<Date_0>();
        //获取背景角色的组件
        playerbgSprite_4_player = playerbg_4_player.gameObject.GetComponent<SpriteRenderer>();
        //设置背景角色皮肤
        playerbgSprite_4_player.sprite = playerbgSprites_4_player[playerControl.playerDress];
        //获取右按钮的组件
        rightControl = right_button_4_player.gameObject.GetComponent<OnButtonPressed>();
        //获取左按钮的组件
        leftControl = left_button_4_player.gameObject.GetComponent<OnButtonPressed>();
        //场景初始化结束
    }

    void FixedUpdate()
    {
        //获取右按钮是否按下
        if (rightControl.isDown)
        {
            // UI_4 also writes this public speed, but it is overwritten here on the next step, so
            // the button states decide it.
            moveSpeedApply_4_player = moveSpeed_4_player;
        }
        //获取左按钮是否按下
        if (leftControl.isDown)
        {
            // Left is checked after right, so holding both buttons moves left.
            moveSpeedApply_4_player = -moveSpeed_4_player;
        }
        //按钮状态
        if (!rightControl.isDown && !leftControl.isDown)
        {
            // Releasing both buttons stops the player; without this, the last speed would carry
            // on.
            moveSpeedApply_4_player = 0f;
        }
        // 角色与背景旋转
        //角色左右移动
        player_4_player.transform.Translate(new Vector3(1, 0, 0) * moveSpeedApply_4_player * Time.deltaTime);
        //角色背景旋转 角色左右移动时 旋转
        playerbg_4_player.transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_4_player * -moveSpeedApply_4_player * Time.deltaTime);
    }
}
