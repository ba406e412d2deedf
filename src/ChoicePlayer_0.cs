/*
 * Slides the object up toward y = 0 while it is chosen and down toward y = −2 otherwise, at 2
 * units per second. A step can overshoot either bound slightly.
 */
using UnityEngine;

public class ChoicePlayer_0 : MonoBehaviour {

	public bool isBeChoice;

	private void FixedUpdate() {
		if (isBeChoice) {
			if (gameObject.transform.position.y < 0f) {
				gameObject.transform.Translate(new Vector3 (0f, 1f, 0f) * 2f * Time.deltaTime);
			}
		}else {
			if (gameObject.transform.position.y > -2f) {
				gameObject.transform.Translate(new Vector3 (0f, 1f, 0f) * -2f * Time.deltaTime);
			}
		}
	}
}
