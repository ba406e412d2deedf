/*
 * Once the moving title reaches x ≥ 0, it hides itself and shows the large title, whose
 * GameNameBig_0 fade then runs.
 */
using UnityEngine;

public class GameName_0 : MonoBehaviour {

	public GameObject gameNameBig;

	private void FixedUpdate() {
		if (gameObject.transform.position.x >= 0f) {
			gameObject.SetActive (false);
			gameNameBig.gameObject.SetActive (true);
		}
	}
}
