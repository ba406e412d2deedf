/*
 * Shows a tutorial hint and then hands over to the next one. It hides itself at Start if the first
 * level was already finished. Otherwise it waits 200 fixed steps and fades out by 0.01 per step.
 * At alpha 0.02 or less, about 98 steps later, it deactivates and activates guide_1_guide, which
 * can continue the chain.
 */
using UnityEngine;

public class Guide_1 : MonoBehaviour {

	public GameObject guide_1_guide;

	private int time_1_guide;

	private float alpha_1_guide = 1f;

	private GameObject playerManager_1_guide;
	private Date_0 playerControl_1_guide;

	private void Start() {
		playerManager_1_guide = GameObject.Find ("PlayerManager");
		playerControl_1_guide = playerManager_1_guide.gameObject.GetComponent<Date_0> ();
		if (playerControl_1_guide.go_1) {
			// An inactive object gets no FixedUpdate calls, so a returning player never sees the
			// hint.
			gameObject.SetActive (false);
		}
	}

	private void FixedUpdate() {
		time_1_guide++;

		if (time_1_guide >= 200) {
			alpha_1_guide -= 0.01f;
			gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_1_guide);

			//激活下一个
			if (alpha_1_guide <= 0.02f) {
				gameObject.SetActive (false);
				guide_1_guide.gameObject.SetActive (true);
			}
		}
	}
}
