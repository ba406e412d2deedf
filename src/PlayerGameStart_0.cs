/*
 * Rolls the player to the right and spins its background only while this script's own object is at
 * y ≤ 0.1. It does not check the player's height. Speed is in units per second and rotation in
 * degrees per second.
 */
using UnityEngine;

public class PlayerGameStart_0 : MonoBehaviour {

	public GameObject player_0_game;
	public GameObject playerbg_0_game;

	public float Speed_0_game;
	public float RotateSpeed_0_game;

	private void FixedUpdate() {
		if (gameObject.transform.position.y <= 0.1f) {
			player_0_game.transform.Translate (new Vector3 (1f, 0f, 0f) * Speed_0_game * Time.deltaTime);
			playerbg_0_game.transform.Rotate (new Vector3 (0f, 0f, 1f) * RotateSpeed_0_game * Time.deltaTime);
		}
	}
}
