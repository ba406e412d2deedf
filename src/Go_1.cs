/*
 * Goal of the first level. When the player enters, it locks the player onto the goal and marks
 * go_1, then spins the player's background faster and faster while shrinking the player. When the
 * player's x scale reaches 0, it saves and loads Game007 if bingTuGO is set, otherwise Game002.
 * checkpoint_1 is set only if the fragment was already collected.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Go_1 : MonoBehaviour {

	//放那里仍然破碎对象
	public GameObject player_1_go;
	//控制player旋转，这个物体会发出蓝光
	public GameObject playerbg_1_go;
	//放在这里已破碎的对象
	public GameObject playerDie_1_go;
	//存储玩家的数据
	private GameObject playerManager_1_go;

	private float rotateSpeed_1_go;

	private bool isrunning_1_go;

	//引用破灭物体
	public Fragment_1 fragment_1_go;

	private Date_0 playerControl_1_go;

	//音效文件
	private bool musicOne_1_go = true;

	public AudioClip blueJiguan_1_go;

	private void Start() {
		rotateSpeed_1_go = 600f;

		playerManager_1_go = GameObject.Find ("PlayerManager");
		playerControl_1_go = playerManager_1_go.gameObject.GetComponent<Date_0> ();
	}

 	private void FixedUpdate() {

		if (isrunning_1_go) {
			// The spin starts at 600 degrees per second and gains 5 each step. The player shrinks
			// by 0.002 per step, so from scale 1 it vanishes after 500 steps.
			rotateSpeed_1_go += 5f;
			playerbg_1_go.transform.Rotate (new Vector3 (0f, 0f, 1f) * rotateSpeed_1_go * Time.deltaTime);
			player_1_go.transform.localScale -= new Vector3 (0.002f, 0.002f, 0f);
		}

		// This is checked every step, even before the goal is reached.
		if (player_1_go.transform.localScale.x <= 0f) {
			if (playerControl_1_go.bingTuGO) {
				playerControl_1_go.Save (); 
				SceneManager.LoadScene ("Game007");
			}else {
				playerControl_1_go.Save (); 
				SceneManager.LoadScene ("Game002");
			}
		}
	}

 	private void OnTriggerEnter2D(Collider2D collision) {
		if (player_1_go == collision.gameObject) {
			// Snapping to the goal and disabling Player_1 stop the player's input from moving it
			// during the spin.
			player_1_go.transform.position = gameObject.transform.position;
			player_1_go.GetComponent<Player_1> ().enabled = false;
			playerControl_1_go.go_1 = true;

			isrunning_1_go = true;
			playerDie_1_go.gameObject.SetActive (true);

			// Removing the Rigidbody2D stops physics from moving the player while it shrinks.
			Destroy (player_1_go.GetComponent<Rigidbody2D> ());

			PlayHeartAudio_1 ();

			// The fragment must have been collected before reaching the goal. Collecting it later
			// does not set checkpoint_1.
			if (!fragment_1_go.isrunning_1_fragment) {
				playerControl_1_go.checkpoint_1 = 1;
			}
		}
	}

	//音频
	private void PlayHeartAudio_1() {
		if (musicOne_1_go) {
			player_1_go.GetComponent<AudioSource> ().PlayOneShot (blueJiguan_1_go);
			musicOne_1_go = false;
		}
	}
}
