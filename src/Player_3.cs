/*
 * Moves the player left and right from two on-screen buttons and rolls its background sprite to
 * match. Start reads the chosen skin index from the Date_0 on the object named PlayerManager, and
 * the OnButtonPressed components on the two buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_3 : MonoBehaviour
{
    //让玩家向右和向左移动

    //角色
    public GameObject player_3_player;
    public GameObject playerbg_3_player;

    //角色皮肤
    public GameObject right_button_3_player;
    public GameObject left_button_3_player;
    private GameObject playerManager_3_player;
    public Sprite[] playerbgSprites_3_player;
    private SpriteRenderer playerbgSprite_3_player;

    //移动的速度

    public float moveSpeedApply_3_player;
    public float moveSpeed_3_player;
    public float rotateSpeed_3_player;
    private OnButtonPressed rightControl;
    private OnButtonPressed leftControl;
    private Date_0 playerControl;

    void Start()
    {
        playerManager_3_player = GameObject.Find("PlayerManager");
        playerControl = playerManager_3_player.gameObject.GetComponent<Date_0>();
        playerbgSprite_3_player = playerbg_3_player.gameObject.GetComponent<SpriteRenderer>();
        // playerDress is used directly as an index, so it must lie within the sprite array.
        playerbgSprite_3_player.sprite = playerbgSprites_3_player[playerControl.playerDress];

        rightControl = right_button_3_player.gameObject.GetComponent<OnButtonPressed>();
        leftControl = left_button_3_player.gameObject.GetComponent<OnButtonPressed>();
    }

    private void FixedUpdate()
    {
        // If both buttons are down, the left check runs second and wins. Every step assigns the
        // speed, so values written by UI_3's button methods last only until the next step.
        if (rightControl.isDown == true)
        {
            moveSpeedApply_3_player = moveSpeed_3_player;
        }
        if (leftControl.isDown == true)
        {
            moveSpeedApply_3_player = -moveSpeed_3_player;
        }
        if (rightControl.isDown == false && leftControl.isDown == false)
        {
            moveSpeedApply_3_player = 0f;
        }

        player_3_player.transform.Translate(Vector3.right * moveSpeedApply_3_player * Time.deltaTime);
        // The rotation uses the opposite sign of the motion; for example, moving right turns the
        // background clockwise, so it looks like it is rolling.
        playerbg_3_player.transform.Rotate(Vector3.forward * rotateSpeed_3_player * -moveSpeedApply_3_player * Time.deltaTime);
    }

}
