/*
 * Fades this sprite from opaque by 0.0025 per fixed step. After about 360 steps, when alpha is 0.1
 * or less, it activates startGame and deactivates the prelude object.
 */
using UnityEngine;

public class PreludeIntroduce_0 : MonoBehaviour {

	public GameObject startGame;
	public GameObject prelude;

	private float alpha;

	private void Start() {
		alpha = 1f;
	}

	private void FixedUpdate() {
		alpha -= 0.0025f;
		gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha);
		if (alpha <= 0.1f) {
			startGame.gameObject.SetActive (true);
			prelude.gameObject.SetActive (false);
		}
	}
}
