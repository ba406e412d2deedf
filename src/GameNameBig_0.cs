/*
 * Fades the title sprite from opaque by 0.01 per fixed step. Once alpha is 0.02 or less, after
 * about 98 steps, it shows the title buttons and hides the start movie object.
 */
using UnityEngine;

public class GameNameBig_0 : MonoBehaviour {

	public GameObject a_StartMovie_0_name;
	public GameObject b_SecondFilm_0_name;
	public GameObject b_StartButton_0_name;
	public GameObject b_QuitButton_0_name;

	private float alpha = 1f;

	private void Start() {
		gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha);
	}

	private void FixedUpdate() {
		if (alpha > 0.02f) {
			alpha -= 0.01f;
			gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha);
		}else {
			b_SecondFilm_0_name.gameObject.SetActive (true);
			b_StartButton_0_name.gameObject.SetActive (true);
			b_QuitButton_0_name.gameObject.SetActive (true);
			a_StartMovie_0_name.gameObject.SetActive (false);
		}
	}
}
