/*
 * Each fixed step mirrors whether the upper fragment and heart are still active onto their lower
 * counterparts. The lower fragment is shown exactly while the upper one is untouched. Once the
 * heart has been triggered, the lower heart and a terrain piece are hidden.
 */
using UnityEngine;

public class Back_1 : MonoBehaviour {

	public GameObject terrain_down_2_3_back;
	public GameObject fragment_down_1_back;
	public GameObject fragment_up_1_back;
	public GameObject heart_down_1_back;
	public GameObject heart_up_1_back;


	private Fragment_1 fragmentControl_1_back;
	private Heart_1 heartControl_1_back;

	private void Start() {
		fragmentControl_1_back = fragment_up_1_back.gameObject.GetComponent<Fragment_1> ();
		heartControl_1_back = heart_up_1_back.gameObject.GetComponent<Heart_1> ();
	}

	private void FixedUpdate() {
		// Fragment_1 sets this flag to false when the player collects the fragment.
		if (!fragmentControl_1_back.isrunning_1_fragment) {
			fragment_down_1_back.gameObject.SetActive (false);
		}else {
			fragment_down_1_back.gameObject.SetActive (true);
		}

		if (!heartControl_1_back.isrunning_1_heart) {
			heart_down_1_back.gameObject.SetActive (false);
			// The terrain piece is only ever hidden here, and the else branch never shows it
			// again.
			terrain_down_2_3_back.gameObject.SetActive (false);
		}else {
			heart_down_1_back.gameObject.SetActive (true);
		}
	}
}
