/*
 * Drives the start menu as panels switched with SetActive from UI button handlers: start movie,
 * title buttons, level chooser, outfit chooser and prelude. Progress flags and the outfit index
 * come from the Date_0 on PlayerManager. FixedUpdate swaps each level's icons as flags become set,
 * and each level button saves and loads its scene only when the previous level's flag is set. The
 * outfit buttons and ReplacePlayerDress write the chosen index back into Date_0, so the next Save
 * stores it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Checkpoint_0 : MonoBehaviour {

	public GameObject player;
	private GameObject playerManager;

	public GameObject a_startMovie_0_ui;

	public GameObject b_secondFilm_0_ui;
	public GameObject b_startButton_0_ui;
	public GameObject b_quitButton_0_ui;

	public GameObject c_choiceFilm_0_ui;
	public GameObject c_dressButton_0_ui;

	public GameObject c_firstButton_0_ui;
	public GameObject c_secondButton_0_ui;
	public GameObject c_thirdButton_0_ui;
	public GameObject c_forthButton_0_ui;
	public GameObject c_fifthButton_0_ui;
	public GameObject c_sixthButton_0_ui;

	public GameObject c_1_n_0_ui;
	public GameObject c_2_n_0_ui;
	public GameObject c_3_n_0_ui;
	public GameObject c_4_n_0_ui;
	public GameObject c_5_n_0_ui;
	public GameObject c_6_n_0_ui;

	public GameObject c_1_l_0_ui;
	public GameObject c_2_l_0_ui;
	public GameObject c_3_l_0_ui;
	public GameObject c_4_l_0_ui;
	public GameObject c_5_l_0_ui;
	public GameObject c_6_l_0_ui;

	public GameObject c_toSecondFilmButton_0_ui;

	public GameObject d_choiceDress_0_ui;
	public GameObject d_toChoiceFilmButton_0_ui;

	public GameObject d_red_0_ui;
	public GameObject d_blue_0_ui;
	public GameObject d_yellow_0_ui;

	public GameObject d_redplayer_0_ui;
	public GameObject d_blueplayer_0_ui;
	public GameObject d_yellowplayer_0_ui;

	public GameObject e_prelude_0_ui;

	/// <summary>
	/// Indexed by the outfit number: 0 red, 1 blue, 2 yellow. ReplacePlayerDress needs at least
	/// three entries.
	/// </summary>
	public Sprite[] playerDress;

	private SpriteRenderer playerbg;

	private Date_0 playerControl;

	private ChoicePlayer_0 redControl;
	private ChoicePlayer_0 blueControl;
	private ChoicePlayer_0 yellowControl;

	/// <summary>
	/// Local cursor for ReplacePlayerDress. It is seeded from the saved outfit in Start, and the
	/// colour buttons do not change it.
	/// </summary>
	private int playerDressIndex;

	private void Start() {
		playerManager = GameObject.Find ("PlayerManager");
		playerbg = player.gameObject.GetComponent<SpriteRenderer> ();

		playerControl = playerManager.gameObject.GetComponent<Date_0> ();

		// These three previews are raised and lowered by their own ChoicePlayer_0 according to
		// isBeChoice.
		redControl = d_redplayer_0_ui.gameObject.GetComponent<ChoicePlayer_0> ();
		blueControl = d_blueplayer_0_ui.gameObject.GetComponent<ChoicePlayer_0> ();
		yellowControl = d_yellowplayer_0_ui.gameObject.GetComponent<ChoicePlayer_0> ();

		// The preview and the outfit cycle start from the saved outfit.
		playerDressIndex = playerControl.playerDress;
		// A saved index outside the sprite array would throw here, so playerDress must stay within
		// its bounds.
		playerbg.sprite = playerDress [playerDressIndex];

		// A player who has already finished the first level skips the start movie and the title
		// buttons and lands directly on the level chooser.
		if (playerControl.go_1) {
			a_startMovie_0_ui.gameObject.SetActive (false);

			c_choiceFilm_0_ui.gameObject.SetActive (true);
			c_dressButton_0_ui.gameObject.SetActive (true);
			c_firstButton_0_ui.gameObject.SetActive (true);
			c_secondButton_0_ui.gameObject.SetActive (true);
			c_thirdButton_0_ui.gameObject.SetActive (true);
			c_forthButton_0_ui.gameObject.SetActive (true);
			c_fifthButton_0_ui.gameObject.SetActive (true);
			c_sixthButton_0_ui.gameObject.SetActive (true);
			c_toSecondFilmButton_0_ui.gameObject.SetActive (true);
		}
	}

	private void FixedUpdate() {
		// Flags only ever switch icons one way here, so a level never shows as locked again within
		// this scene. go_1 opens both of the first two icons because the second level needs only
		// go_1.
		if (playerControl.go_1) {
			c_1_n_0_ui.gameObject.SetActive (false);
			c_1_l_0_ui.gameObject.SetActive (true);
			c_2_n_0_ui.gameObject.SetActive (false);
			c_2_l_0_ui.gameObject.SetActive (true);
		}
		if (playerControl.go_2) {
			c_3_n_0_ui.gameObject.SetActive (false);
			c_3_l_0_ui.gameObject.SetActive (true);
		}
		if (playerControl.go_3) {
			c_4_n_0_ui.gameObject.SetActive (false);
			c_4_l_0_ui.gameObject.SetActive (true);
		}
		if (playerControl.go_4) {
			c_5_n_0_ui.gameObject.SetActive (false);
			c_5_l_0_ui.gameObject.SetActive (true);
		}
		if (playerControl.go_5) {
			c_6_n_0_ui.gameObject.SetActive (false);
			c_6_l_0_ui.gameObject.SetActive (true);
		}
	}
		
	//按钮事件，跳转开始场景
	public void Checkpoint1() {
		if (playerControl.go_1) {
			playerControl.Save ();
			SceneManager.LoadScene ("Game001");
		}else {
			e_prelude_0_ui.gameObject.SetActive (true);

			c_choiceFilm_0_ui.gameObject.SetActive (false);
			c_dressButton_0_ui.gameObject.SetActive (false);
			c_firstButton_0_ui.gameObject.SetActive (false);
			c_secondButton_0_ui.gameObject.SetActive (false);
			c_thirdButton_0_ui.gameObject.SetActive (false);
			c_forthButton_0_ui.gameObject.SetActive (false);
			c_fifthButton_0_ui.gameObject.SetActive (false);
			c_sixthButton_0_ui.gameObject.SetActive (false);
			c_toSecondFilmButton_0_ui.gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// Levels 2 to 6 follow one rule: level N needs the flag of level N−1, e.g. Game004 opens only
	/// when go_3 is set. Otherwise the click does nothing.
	/// </summary>
	public void Checkpoint2() {
		if (playerControl.go_1) {
			// Saving before the load writes the outfit chosen in this menu into PlayerPrefs before
			// the scene changes.
			playerControl.Save ();
			SceneManager.LoadScene ("Game002");
		}
	}

	public void Checkpoint3() {
		if (playerControl.go_2) {
			playerControl.Save ();
			SceneManager.LoadScene ("Game003");
		}
	}

	public void Checkpoint4() {
		if (playerControl.go_3) {
			playerControl.Save ();
			SceneManager.LoadScene ("Game004");
		}
	}

	public void Checkpoint5() {
		if (playerControl.go_4) {
			playerControl.Save ();
			SceneManager.LoadScene ("Game005");
		}
	}

	public void Checkpoint6() {
		if (playerControl.go_5) {
			playerControl.Save ();
			SceneManager.LoadScene ("Game006");
		}
	}

	/// <summary>
	/// Exactly one preview is marked as chosen, so one model rises and the other two sink. Only the
	/// saved index changes: the preview sprite and playerDressIndex stay as they were.
	/// </summary>
	public void RedButton() {
		redControl.isBeChoice = true;
		blueControl.isBeChoice = false;
		yellowControl.isBeChoice = false;

		// Outfit indices follow the sprite array: red 0, blue 1, yellow 2.
		playerControl.playerDress = 0;
	}

	public void YellowButton() {
		redControl.isBeChoice = false;
		blueControl.isBeChoice = false;
		yellowControl.isBeChoice = true;

		playerControl.playerDress = 2;
	}

	public void BlueButton() {
		redControl.isBeChoice = false;
		blueControl.isBeChoice = true;
		yellowControl.isBeChoice = false;

		playerControl.playerDress = 1;
	}

	/// <summary>
	/// Goes back from the level chooser to the title panel. It is the reverse of StartButton.
	/// </summary>
	public void ToSecondFilmButton() {
		b_secondFilm_0_ui.gameObject.SetActive (true);
		b_startButton_0_ui.gameObject.SetActive (true);
		b_quitButton_0_ui.gameObject.SetActive (true);

		c_choiceFilm_0_ui.gameObject.SetActive (false);
		c_dressButton_0_ui.gameObject.SetActive (false);
		c_firstButton_0_ui.gameObject.SetActive (false);
		c_secondButton_0_ui.gameObject.SetActive (false);
		c_thirdButton_0_ui.gameObject.SetActive (false);
		c_forthButton_0_ui.gameObject.SetActive (false);
		c_fifthButton_0_ui.gameObject.SetActive (false);
		c_sixthButton_0_ui.gameObject.SetActive (false);
		c_toSecondFilmButton_0_ui.gameObject.SetActive (false);
	}

	//退出游戏
	public void QuitButton() {
		Application.Quit ();
	}

	//跳转下一界面
	public void ToChoiceFilmButton() {
		c_choiceFilm_0_ui.gameObject.SetActive (true);
		c_dressButton_0_ui.gameObject.SetActive (true);
		c_firstButton_0_ui.gameObject.SetActive (true);
		c_secondButton_0_ui.gameObject.SetActive (true);
		c_thirdButton_0_ui.gameObject.SetActive (true);
		c_forthButton_0_ui.gameObject.SetActive (true);
		c_fifthButton_0_ui.gameObject.SetActive (true);
		c_sixthButton_0_ui.gameObject.SetActive (true);
		c_toSecondFilmButton_0_ui.gameObject.SetActive (true);

		d_choiceDress_0_ui.gameObject.SetActive (false);
		d_toChoiceFilmButton_0_ui.gameObject.SetActive (false);
		d_red_0_ui.gameObject.SetActive (false);
		d_blue_0_ui.gameObject.SetActive (false);
		d_yellow_0_ui.gameObject.SetActive (false);
	}

	/// <summary>
	/// Hides the level chooser and shows the outfit panel with its three colour buttons and back
	/// button.
	/// </summary>
	public void ChoiceDress() {
		c_choiceFilm_0_ui.gameObject.SetActive (false);
		c_dressButton_0_ui.gameObject.SetActive (false);
		c_firstButton_0_ui.gameObject.SetActive (false);
		c_secondButton_0_ui.gameObject.SetActive (false);
		c_thirdButton_0_ui.gameObject.SetActive (false);
		c_forthButton_0_ui.gameObject.SetActive (false);
		c_fifthButton_0_ui.gameObject.SetActive (false);
		c_sixthButton_0_ui.gameObject.SetActive (false);
		c_toSecondFilmButton_0_ui.gameObject.SetActive (false);

		d_choiceDress_0_ui.gameObject.SetActive (true);
		d_toChoiceFilmButton_0_ui.gameObject.SetActive (true);
		d_red_0_ui.gameObject.SetActive (true);
		d_blue_0_ui.gameObject.SetActive (true);
		d_yellow_0_ui.gameObject.SetActive (true);
	}

	/// <summary>
	/// Hides the title buttons and opens the level chooser.
	/// </summary>
	public void StartButton() {
		b_secondFilm_0_ui.gameObject.SetActive (false);
		b_startButton_0_ui.gameObject.SetActive (false);
		b_quitButton_0_ui.gameObject.SetActive (false);

		c_choiceFilm_0_ui.gameObject.SetActive (true);
		c_dressButton_0_ui.gameObject.SetActive (true);
		c_firstButton_0_ui.gameObject.SetActive (true);
		c_secondButton_0_ui.gameObject.SetActive (true);
		c_thirdButton_0_ui.gameObject.SetActive (true);
		c_forthButton_0_ui.gameObject.SetActive (true);
		c_fifthButton_0_ui.gameObject.SetActive (true);
		c_sixthButton_0_ui.gameObject.SetActive (true);
		c_toSecondFilmButton_0_ui.gameObject.SetActive (true);
	}

	/// <summary>
	/// Steps through the outfits in a cycle of three: 0→1, 1→2, and 2 wraps to 0. The new index is
	/// written to Date_0 and the preview sprite is swapped.
	/// </summary>
	public void ReplacePlayerDress() {
		if (playerDressIndex < 2) {
			playerDressIndex++;
		}else {
			playerDressIndex = 0;
		}

		playerControl.playerDress = playerDressIndex;

		playerbg.sprite = playerDress [playerDressIndex];
	}
}
