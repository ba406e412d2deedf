/*
 * When isClear is ticked, Start writes 0 to every key that Date_0 loads, resetting the outfit,
 * checkpoints and go flags. 0 reads back as false. Values a Date_0 has already loaded stay in
 * memory, and its next Save writes them back over these zeros.
 */
using UnityEngine;

public class ClearData : MonoBehaviour {

	public bool isClear;

	private void Start() {
		if (isClear) {
			PlayerPrefs.SetInt ("checkpoint_1", 0);
			PlayerPrefs.SetInt ("checkpoint_2", 0);
			PlayerPrefs.SetInt ("checkpoint_3", 0);
			PlayerPrefs.SetInt ("checkpoint_4", 0);
			PlayerPrefs.SetInt ("checkpoint_5", 0);
			PlayerPrefs.SetInt ("checkpoint_6", 0);
			PlayerPrefs.SetInt ("playerDress", 0);
			PlayerPrefs.SetInt ("go_1", 0);
			PlayerPrefs.SetInt ("go_2", 0);
			PlayerPrefs.SetInt ("go_3", 0);
			PlayerPrefs.SetInt ("go_4", 0);
			PlayerPrefs.SetInt ("go_5", 0);
			PlayerPrefs.SetInt ("go_6", 0);
		}
	}
}
