/*
 * Moves the player sideways from the pressed state of two on-screen buttons and spins a background
 * sprite in proportion to that motion. At start the sprite is picked from playerbgSprites_5_player
 * using the playerDress index held by the Date_0 on the object named PlayerManager. That index
 * must be within the array.
 */
using UnityEngine;

public class Player_5 : MonoBehaviour
{
    public GameObject player_5_player;
    public GameObject playerbg_5_player;
    public GameObject right_button_5_player;
    public GameObject left_button_5_player;
    private GameObject playerManager_5_player;
    public Sprite[] playerbgSprites_5_player;
    private SpriteRenderer playerbgSprite_5_player;
    /// <summary>
    /// UI_5's direction buttons also write this value, but each FixedUpdate recomputes it from the
    /// button states.
    /// </summary>
    public float moveSpeedApply_5_player;//用于设置实际的速度大小，使得从物理上模拟
    public float moveSpeed_5_player;
    public float rotateSpeed_5_player;//控制速度
    private OnButtonPressed rightControl;
    private OnButtonPressed leftControl;
    private Date_0 playerControl;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find needs an active object named PlayerManager in the scene, carrying a
        // Date_0 component.
        playerManager_5_player = GameObject.Find("PlayerManager");
        playerControl = playerManager_5_player.gameObject.GetComponent<Date_0>();
        playerbgSprite_5_player = playerbg_5_player.gameObject.GetComponent<SpriteRenderer>();
        playerbgSprite_5_player.sprite = playerbgSprites_5_player[playerControl.playerDress];
        rightControl = right_button_5_player.gameObject.GetComponent<OnButtonPressed>();
        leftControl = left_button_5_player.gameObject.GetComponent<OnButtonPressed>();
    }

    void FixedUpdate()
    {
        // If both buttons are held, the left check runs second and wins. Speed is zero only when
        // neither button is down.
        if (rightControl.isDown)
        {
            moveSpeedApply_5_player = moveSpeed_5_player;
        }
        if (leftControl.isDown)
        {
            moveSpeedApply_5_player = -moveSpeed_5_player;
        }
        if (!rightControl.isDown && !leftControl.isDown)
        {
            moveSpeedApply_5_player = 0;
        }
        player_5_player.transform.Translate(new Vector3(1, 0, 0) * moveSpeedApply_5_player * Time.deltaTime);
        // The spin has the opposite sign to the horizontal speed and scales with
        // rotateSpeed_5_player, so a standing player does not turn.
        playerbg_5_player.transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_5_player * -moveSpeedApply_5_player * Time.deltaTime);
    }
}
