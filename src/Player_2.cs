/*
 * Moves the level 2 player sideways from two on-screen OnButtonPressed buttons and spins the
 * background sprite against the direction of motion. Start chooses the background sprite from
 * Date_0.playerDress. Go_2 disables this component when the player reaches the exit.
 */
using UnityEngine;

public class Player_2 : MonoBehaviour {
    public GameObject player_2_player;
    public GameObject playerbg_2_player;
    public GameObject right_button_2_player;
    public GameObject left_button_2_player;

    private GameObject playerManager_2_player;


    public Sprite[] playerbgSprites_2_player;
    private SpriteRenderer playerbgSprite_2_player;

    /// <summary>
    /// Public, but FixedUpdate rewrites it from the two buttons every step.
    /// </summary>
    public float moveSpeedApply_2_player;
    public float moveSpeed_2_player;
    public float rotateSpeed_2_player;

    private OnButtonPressed rightControl;
    private OnButtonPressed leftControl;
    private Date_0 playerControl;

    void Start () {
        playerManager_2_player = GameObject.Find("PlayerManager");
        playerControl = playerManager_2_player.gameObject.GetComponent<Date_0>();

        playerbgSprite_2_player = playerbg_2_player.gameObject.GetComponent<SpriteRenderer>();
        // playerDress must index an entry of the inspector-filled sprite array.
        playerbgSprite_2_player.sprite = playerbgSprites_2_player[playerControl.playerDress];

        rightControl = right_button_2_player.gameObject.GetComponent<OnButtonPressed>();
        leftControl = left_button_2_player.gameObject.GetComponent<OnButtonPressed>();
    }
	
	void FixedUpdate () {
        if (rightControl.isDown)
        {
            moveSpeedApply_2_player = moveSpeed_2_player;
        }

        // The left check comes second, so holding both buttons moves the player left.
        if (leftControl.isDown)
        {
            moveSpeedApply_2_player = -moveSpeed_2_player;
        }

        if (!rightControl.isDown && !leftControl.isDown)
        {
            moveSpeedApply_2_player = 0;
        }

        player_2_player.transform.Translate(new Vector3(1, 0, 0) * moveSpeedApply_2_player * Time.deltaTime);
        // Negating the speed turns the background opposite to the direction of travel, which gives
        // a rolling look. No button held gives speed 0 and no turning.
        playerbg_2_player.transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_2_player * -moveSpeedApply_2_player * Time.deltaTime);
    }



}
