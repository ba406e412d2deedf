/*
 * Moves the level 1 player sideways from two on-screen OnButtonPressed buttons and turns the
 * background sprite against the motion so it appears to roll. At Start, Date_0.playerDress picks
 * the background sprite. FixedUpdate recomputes the applied speed from the buttons on every step.
 */
using UnityEngine;

public class Player_1 : MonoBehaviour {
    public GameObject player_1_player;
    public GameObject playerbg_1_player;
    public GameObject right_button_1_player;
    public GameObject left_button_1_player;

    private GameObject playerManager_1_player;


    public Sprite[] playerbgSprites_1_player;
    private SpriteRenderer playerbgSprite_1_player;

    /// <summary>
    /// Public, and UI_1's buttons also write it, but FixedUpdate overwrites it from the button
    /// states each step.
    /// </summary>
    public float moveSpeedApply_1_player;
    public float moveSpeed_1_player;
    public float rotateSpeed_1_player;

    private OnButtonPressed rightControl;
    private OnButtonPressed leftControl;
    private Date_0 playerControl;

    void Start () {
        playerManager_1_player = GameObject.Find("PlayerManager");
        playerControl = playerManager_1_player.gameObject.GetComponent<Date_0>();

        playerbgSprite_1_player = playerbg_1_player.gameObject.GetComponent<SpriteRenderer>();
        // playerDress must be a valid index into the sprite array set in the inspector.
        playerbgSprite_1_player.sprite = playerbgSprites_1_player[playerControl.playerDress];

        rightControl = right_button_1_player.gameObject.GetComponent<OnButtonPressed>();
        leftControl = left_button_1_player.gameObject.GetComponent<OnButtonPressed>();
    }
	
	void FixedUpdate () {
        if (rightControl.isDown)
        {
            moveSpeedApply_1_player = moveSpeed_1_player;
        }

        // Tested after the right button, so with both held the left button wins and the speed is
        // negative.
        if (leftControl.isDown)
        {
            moveSpeedApply_1_player = -moveSpeed_1_player;
        }

        if (!rightControl.isDown && !leftControl.isDown)
        {
            moveSpeedApply_1_player = 0;
        }

        player_1_player.transform.Translate(new Vector3(1, 0, 0) * moveSpeedApply_1_player * Time.deltaTime);
        // The angle uses the negated speed, so moving right turns the background the opposite way
        // and it reads as rolling. With no button held, the speed is 0 and it stays still.
        playerbg_1_player.transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_1_player * -moveSpeedApply_1_player * Time.deltaTime);
    }



}
