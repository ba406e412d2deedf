/*
 * Fades a black overlay in while fading the terrain out, then saves progress and loads the first
 * level scene. The overlay gains 0.003 alpha per fixed step and the terrain loses 0.0015, so when
 * the overlay reaches 0.95 after about 317 steps, the terrain sits near 0.52.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Back_0 : MonoBehaviour {

	public GameObject blackBackground_0_back;
	public GameObject terrain_0_back;

	private float alpha_1;
	private float alpha_2;

	private void Start() {
		alpha_1 = 0f;
		alpha_2 = 1f;

		// The overlay starts fully transparent and the terrain fully opaque, so the fade always
		// begins from the same state.
		blackBackground_0_back.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, 0f);
		terrain_0_back.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, 1f);
	}

	private void FixedUpdate() {
		alpha_1 += 0.003f;
		blackBackground_0_back.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_1);

		alpha_2 -= 0.0015f;
		terrain_0_back.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_2);

		if (alpha_1 >= 0.95f) {
			// The progress holder is found by the object name PlayerManager, so an object with
			// that name and a Date_0 component must exist when the threshold is reached.
			GameObject playerManagerObject = GameObject.Find ("PlayerManager");
			Date_0 playerControl = playerManagerObject.GetComponent<Date_0> ();

			playerControl.Save ();

			SceneManager.LoadScene("Game001");
		}
	}
}
