/*
 * Fades this sprite from opaque by 0.0025 per fixed step. Once alpha reaches 0.1 or less, after
 * about 360 steps, it activates the introduction object, whose PreludeIntroduce_0 fade follows.
 */
using UnityEngine;

public class PreludeText_0 : MonoBehaviour {

	public GameObject introduce_0_prelude;

	private float alpha;

	private void Start() {
		alpha = 1f;
	}

	private void FixedUpdate() {
		alpha -= 0.0025f;
		gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha);
		if (alpha <= 0.1f) {
			introduce_0_prelude.gameObject.SetActive (true);
			gameObject.SetActive (true);
		}
	}
}
