/*
 * A collectible fragment. On the player's first touch it sets the UI_1 ready flag, adds one to its
 * counter, lights a marker and plays a sound once. It then fades out over about 46 fixed steps and
 * deactivates itself. Back_1 and Go_1 read isrunning_1_fragment to learn whether it was collected.
 */
using UnityEngine;

public class Fragment_1 : MonoBehaviour {

	public GameObject player_1_fragment;
	public GameObject ui_1_fragment;
	public UnityEngine.UI.Text rank_1_fragment;

	public GameObject fragmentLight_1_fragment;

	//可以检测，然后进行背景机关切换
	//1-1碎片
	public bool isrunning_1_fragment = true;//表示碎片是否激活

	private float alpha_1_fragment;

	private UI_1 fragmentRank_1_fragment;

	//音效文件
	private bool musicOne_1_fragment = true;

	public AudioClip blueJiguan_1_fragment;

	private void Start() {
		fragmentRank_1_fragment = ui_1_fragment.GetComponent<UI_1> ();
		alpha_1_fragment = 1f;
	}

	private void FixedUpdate() {
		// The counter text is refreshed every step from UI_1, so it also reflects increments made
		// by other scripts.
		rank_1_fragment.text = fragmentRank_1_fragment.rank_1_ui.ToString ();

		if (!isrunning_1_fragment) {
			if (alpha_1_fragment >= 0.1f) {
				// 0.02 per step: alpha goes 1 → 0.98 → …, and drops below 0.1 after about 46
				// steps, when the next step deactivates the object.
				alpha_1_fragment -= 0.1f * 0.2f;
			}else {
				gameObject.SetActive (false);
			}
			gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_1_fragment);
		}
	}

	//激活碎片
	private void OnTriggerEnter2D(Collider2D collision) {
		if (player_1_fragment == collision.gameObject) {
			// The isrunning check keeps a second touch from counting the fragment twice.
			if (isrunning_1_fragment) {
				fragmentRank_1_fragment.fragmentok_1_ui = true;
				fragmentRank_1_fragment.rank_1_ui++;
				isrunning_1_fragment = false;
				fragmentLight_1_fragment.gameObject.SetActive (true);
				PlayHeartAudio_1 ();
			}
		}
	}

	//音频
	private void PlayHeartAudio_1() {
		// The musicOne flag limits the sound to one play for this fragment.
		if (musicOne_1_fragment) {
			player_1_fragment.GetComponent<AudioSource> ().PlayOneShot (blueJiguan_1_fragment);
			musicOne_1_fragment = false;
		}
	}
}
