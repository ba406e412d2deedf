/*
 * A trigger that reveals a terrain piece. Start shows the terrain at alpha 0.1. On the player's
 * first touch it activates the terrain, lights a marker and plays a sound once. Then each step
 * raises the terrain's alpha by 0.02 and lowers the heart's by 0.02 until the terrain is opaque,
 * and the heart deactivates. Back_1 reads isrunning_1_heart.
 */
using UnityEngine;

public class Heart_1 : MonoBehaviour {

	//解锁地形高度
	public GameObject terrain_up_2_1_heart;
	public GameObject player_1_heart;
	//点亮这个地方
	public GameObject heartLight_1_heart;

	//1-1心脏
	public bool isrunning_1_heart = true;//表示心脏是否激活

	private float alpha_heart_1_heart;
	private float alpha_terrain_1_heart;

	//音效文件
	private bool musicOne_1_heart = true;

	public AudioClip blueJiguan_1_heart;

	private void Start() {
		alpha_terrain_1_heart = 0.1f;
		alpha_heart_1_heart = 1f;

		terrain_up_2_1_heart.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, 0.1f);
	}

	private void FixedUpdate() {
		if (!isrunning_1_heart) {
			// From 0.1, 45 steps of 0.02 bring the terrain to about 1, with float rounding
			// possibly adding one more. The heart alpha ends near 0.1 before the object is hidden.
			if (alpha_terrain_1_heart < 1f) {
				alpha_terrain_1_heart += 0.02f;
				alpha_heart_1_heart -= 0.02f;
			}else {
				gameObject.SetActive (false);
			}
			gameObject.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_heart_1_heart);
			terrain_up_2_1_heart.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_terrain_1_heart);
		}
	}

	//激活心脏
	private void OnTriggerEnter2D(Collider2D collision) {
		if (player_1_heart == collision.gameObject) {
			// The isrunning check makes the reveal happen only once.
			if (isrunning_1_heart) {
				isrunning_1_heart = false;
				terrain_up_2_1_heart.gameObject.SetActive (true);
				heartLight_1_heart.gameObject.SetActive (true);
				PlayHeartAudio_1 ();
			}
		}
	}

	//音频
	private void PlayHeartAudio_1() {
		if (musicOne_1_heart) {
			player_1_heart.GetComponent<AudioSource> ().PlayOneShot (blueJiguan_1_heart);
			musicOne_1_heart = false;
		}
	}
}
