/*
 * Drives the rolling player. Start finds the Date_0 on PlayerManager and picks the background
 * sprite at index playerDress. It also caches the two on-screen buttons' OnButtonPressed
 * components. Each physics tick, the buttons' isDown flags set a signed speed. The player is moved
 * sideways by that speed, and the background is rotated the opposite way in proportion to it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player_6 : MonoBehaviour
{
    public GameObject player_6_player;              //声明角色
    public GameObject playerbg_6_player;            //声明角色背景

    public GameObject right_button_6_player;        //声明右
    public GameObject left_button_6_player;         //声明左

    private GameObject playerManager_6_player;            //声明UI物体
    public Sprite[] playerbgSprites_6_player;   //声明图片组

    private SpriteRenderer playerbgSprite_6_player;       //声明现在图片

    /// <summary>
    /// Although this is public and UI_6 writes it, FixedUpdate overwrites it on every tick from the
    /// button states.
    /// </summary>
    public float moveSpeedApply_6_player = 0f;      //实际移动速度
    public float moveSpeed_6_player;           //移动速度
    public float rotateSpeed_6_player;         //旋转速度

    private OnButtonPressed rightControl;
    private OnButtonPressed leftControl;
    private Date_0 playerControl;

    // Use this for initialization
    void Start()
    {
        playerManager_6_player = GameObject.Find("PlayerManager");
        playerControl = playerManager_6_player.gameObject.GetComponent<Date_0>();
        playerbgSprite_6_player = playerbg_6_player.gameObject.GetComponent<SpriteRenderer>();
        // playerDress must be a valid index into playerbgSprites, or this throws
        // IndexOutOfRangeException.
        playerbgSprite_6_player.sprite = playerbgSprites_6_player[playerControl.playerDress];

        rightControl = right_button_6_player.gameObject.GetComponent<OnButtonPressed>();
        leftControl = left_button_6_player.gameObject.GetComponent<OnButtonPressed>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //按住右键右移
        if (rightControl.isDown)
        {
            moveSpeedApply_6_player = moveSpeed_6_player;
        }

        //按住左键左移
        if (leftControl.isDown)
        {
            // This is checked after the right button, so holding both moves left.
            moveSpeedApply_6_player = -moveSpeed_6_player;
        }

        //若都不按，速度为0
        if (rightControl.isDown == false && leftControl.isDown == false)
        {
            moveSpeedApply_6_player = 0f;
        }

        //人物位移和旋转
        player_6_player.transform.Translate(Vector3.right * moveSpeedApply_6_player * Time.deltaTime);
        // The rotation is the negative of the speed times rotateSpeed. For example, a speed of 2
        // with rotateSpeed 90 turns the background -180 degrees per second while moving right, so
        // it rolls like a wheel.
        playerbg_6_player.transform.Rotate(Vector3.forward * rotateSpeed_6_player * -moveSpeedApply_6_player * Time.deltaTime);
    }
}
