/*
 * Runs the chapter-select animation as phases advanced once per FixedUpdate, with progress held in
 * alpha_7_ui, alpha_down_7_ui and time instead of an explicit state. The fade-in must finish
 * before cleared icons fade out, and that fade-out must reach its floor before the ending test
 * runs. Start must run first, since it fetches the Date_0 component that the fade-out, the ending
 * check and each CheckPoint method use.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the chapter-select screen from the PlayerManager's Date_0 component: fades level icons
/// in, fades cleared ones out, then plays the ending once all six are cleared.
/// </summary>
public class UI_7 : MonoBehaviour
{
	public GameObject checkPoint_1_7_ui;
	public GameObject checkPoint_2_7_ui;
	public GameObject checkPoint_3_7_ui;
	public GameObject checkPoint_4_7_ui;
	public GameObject checkPoint_5_7_ui;
	public GameObject checkPoint_6_7_ui;
	public GameObject quitButton_7_ui;
	public GameObject checkPointButton_1_7_ui;
	public GameObject checkPointButton_2_7_ui;
	public GameObject checkPointButton_3_7_ui;
	public GameObject checkPointButton_4_7_ui;
	public GameObject checkPointButton_5_7_ui;
	public GameObject checkPointButton_6_7_ui;
	public GameObject bingTuBackground_7_ui;
	public GameObject gameOver;
	public GameObject gameGG;
	public GameObject blackBackground_7_ui;
	private GameObject playerManager_7_ui;
	/// <summary>
	/// Counts fixed steps of the ending phase; it starts at 0 and stops advancing at 182.
	/// </summary>
	private int time;
	/// <summary>
	/// Opacity of the black overlay, raised by 0.02 per step in the ending phase.
	/// </summary>
	private float alpha_black_7_ui;
	/// <summary>
	/// Shared opacity for the fade-in of all six icons, raised by 0.01 per step until it reaches 1,
	/// about 100 steps.
	/// </summary>
	private float alpha_7_ui = 0;
	/// <summary>
	/// Shared opacity for cleared icons only, lowered by 0.01 per step from 1 once the fade-in
	/// ends.
	/// </summary>
	private float alpha_down_7_ui = 1f;
	private Date_0 playerManagerControl_7_ui;

	void Start ()
	{
		// Requires an object named "PlayerManager" carrying a Date_0 component in the scene, or
		// Start throws.
		playerManager_7_ui = GameObject.Find ("PlayerManager");
		playerManagerControl_7_ui = playerManager_7_ui.gameObject.GetComponent<Date_0> ();
		// Icons start transparent for the fade-in, and the overlay so its later fade begins at
		// zero; reading .material gives each renderer its own material instance, so each colour
		// affects one sprite.
		checkPoint_1_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		checkPoint_2_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		checkPoint_3_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		checkPoint_4_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		checkPoint_5_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		checkPoint_6_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
		blackBackground_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0);
	}

	void FixedUpdate ()
	{
		

		if (alpha_7_ui < 1) {
			alpha_7_ui += 0.01f;
			// The map background stays hidden while icons fade in and is shown from the first step
			// after.
			bingTuBackground_7_ui.gameObject.SetActive (false);
			checkPoint_1_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
			checkPoint_2_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
			checkPoint_3_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
			checkPoint_4_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
			checkPoint_5_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
			checkPoint_6_7_ui.GetComponent<SpriteRenderer> ().material.color = new Color (1f, 1f, 1f, alpha_7_ui);
		} 
		else {
			bingTuBackground_7_ui.gameObject.SetActive (true);
			// Counts down from 1 until it drops below 0.05, about 96 steps; only then is the
			// ending test reached.
			if (alpha_down_7_ui >= 0.05f) {
				alpha_down_7_ui -= 0.01f;
			} else if (playerManagerControl_7_ui.checkpoint_1 == 1 && playerManagerControl_7_ui.checkpoint_2 == 1 && playerManagerControl_7_ui.checkpoint_3 == 1 && playerManagerControl_7_ui.checkpoint_4 == 1 && playerManagerControl_7_ui.checkpoint_5 == 1 && playerManagerControl_7_ui.checkpoint_6 == 1) {
				quitButton_7_ui.gameObject.SetActive (false);
				// time stops at 182; from 90 on the overlay gains 0.02 per step and passes full
				// opacity after about 50 of those steps, near time 139.
				if (time <= 181) {
					time++;
					if (time >= 90) {
						blackBackground_7_ui.gameObject.SetActive (true);
						alpha_black_7_ui = alpha_black_7_ui + 0.02f;
						blackBackground_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_black_7_ui);
					}
				}
				// Because time passes 180 once and never returns to it, the swap happens a single
				// time.
				if (time == 180) {
					gameOver.gameObject.SetActive (false);
					gameGG.gameObject.SetActive (true);
				}
			}
			// Cleared icons take the falling opacity; uncleared ones keep the opacity of about 1
			// left by the fade-in.
			if (playerManagerControl_7_ui.checkpoint_1 == 1) {

				checkPoint_1_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				// Below 0.1, reached around the 91st fade-out step, the icon and its button are
				// deactivated so that level cannot be picked again.
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_1_7_ui.gameObject.SetActive (false);
					checkPointButton_1_7_ui.gameObject.SetActive (false);
				}
			}
			if (playerManagerControl_7_ui.checkpoint_2 == 1) {

				checkPoint_2_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_2_7_ui.gameObject.SetActive (false);
					checkPointButton_2_7_ui.gameObject.SetActive (false);
				}
			}
			if (playerManagerControl_7_ui.checkpoint_3 == 1) {

				checkPoint_3_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_3_7_ui.gameObject.SetActive (false);
					checkPointButton_3_7_ui.gameObject.SetActive (false);
				}
			}
			if (playerManagerControl_7_ui.checkpoint_4 == 1) {

				checkPoint_4_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_4_7_ui.gameObject.SetActive (false);
					checkPointButton_4_7_ui.gameObject.SetActive (false);
				}
			}
			if (playerManagerControl_7_ui.checkpoint_5 == 1) {

				checkPoint_5_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_5_7_ui.gameObject.SetActive (false);
					checkPointButton_5_7_ui.gameObject.SetActive (false);
				}
			}
			if (playerManagerControl_7_ui.checkpoint_6 == 1) {

				checkPoint_6_7_ui.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_down_7_ui);
				if (alpha_down_7_ui < 0.1f) {
					checkPoint_6_7_ui.gameObject.SetActive (false);
					checkPointButton_6_7_ui.gameObject.SetActive (false);
				}
			}
		}
	}
	public void CheckPoint_1_7 ()
	{
		// LoadScene takes effect after this frame, so the flag set on the next line still reaches
		// the Date_0 component.
		SceneManager.LoadScene ("Game001");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	/// <summary>
	/// Each remaining CheckPoint method loads its own numbered game scene and sets bingTuGO, in the
	/// same order as above.
	/// </summary>
	public void CheckPoint_2_7 ()
	{
		SceneManager.LoadScene ("Game002");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	public void CheckPoint_3_7 ()
	{
		SceneManager.LoadScene ("Game003");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	public void CheckPoint_4_7 ()
	{
		SceneManager.LoadScene ("Game004");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	public void CheckPoint_5_7 ()
	{
		SceneManager.LoadScene ("Game005");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	public void CheckPoint_6_7 ()
	{
		SceneManager.LoadScene ("Game006");
		playerManagerControl_7_ui.bingTuGO = true;
	}
	public void Quit_7 ()
	{
		// Unlike the level methods, this leaves bingTuGO unchanged.
		SceneManager.LoadScene ("Game000");
	}
}
