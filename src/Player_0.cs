/*
 * Moves the player right and spins its background on every fixed step, with no condition. Inside
 * FixedUpdate, Time.deltaTime is the fixed timestep, so Speed and RotateSpeed are per-second
 * rates.
 */
using UnityEngine;

public class Player_0 : MonoBehaviour {

	public GameObject player_0_player;
	public GameObject playerbg_0_player;

	public float Speed_0_player;
	public float RotateSpeed_0_player;

	private void FixedUpdate() {
		player_0_player.transform.Translate (new Vector3 (1f, 0f, 0f) * Speed_0_player * Time.deltaTime);
		playerbg_0_player.transform.Rotate (new Vector3 (0f, 0f, 1f) * RotateSpeed_0_player * Time.deltaTime);
	}
}
