/*
 * Holds player progress in one object that survives scene loads. Start reads checkpoint values,
 * the outfit index and the go flags from PlayerPrefs, and Save writes all of them back. Other
 * scripts find it by the name PlayerManager, change its fields, and call Save before each scene
 * change. Keys that were never set read back as 0, so a first run starts with every flag false and
 * outfit 0.
 */
using UnityEngine;

public class Date_0 : MonoBehaviour {

	public static Date_0 Instance;

	//检查点解开判断
	public int checkpoint_1;
	public int checkpoint_2;
	public int checkpoint_3;
	public int checkpoint_4;
	public int checkpoint_5;
	public int checkpoint_6;

	//进行下一片段判定
	public bool go_1;
	public bool go_2;
	public bool go_3;
	public bool go_4;
	public bool go_5;
	public bool go_6;

	public int playerDress;

	/// <summary>
	/// Go_1 reads this to choose its next scene. Save does not store it, so it lasts only as long
	/// as this object does.
	/// </summary>
	public bool bingTuGO;

	private void Awake() {
	}

	private void Start() {
		// Keeping the object alive across scene loads lets later scenes reuse these in-memory
		// values.
		DontDestroyOnLoad (gameObject);

		checkpoint_1 = PlayerPrefs.GetInt ("checkpoint_1");
		checkpoint_2 = PlayerPrefs.GetInt ("checkpoint_2");
		checkpoint_3 = PlayerPrefs.GetInt ("checkpoint_3");
		checkpoint_4 = PlayerPrefs.GetInt ("checkpoint_4");
		checkpoint_5 = PlayerPrefs.GetInt ("checkpoint_5");
		checkpoint_6 = PlayerPrefs.GetInt ("checkpoint_6");

		playerDress = PlayerPrefs.GetInt ("playerDress");

		go_1 = ToBool (PlayerPrefs.GetInt ("go_1"));
		go_2 = ToBool (PlayerPrefs.GetInt ("go_2"));
		go_3 = ToBool (PlayerPrefs.GetInt ("go_3"));
		go_4 = ToBool (PlayerPrefs.GetInt ("go_4"));
		go_5 = ToBool (PlayerPrefs.GetInt ("go_5"));
		go_6 = ToBool (PlayerPrefs.GetInt ("go_6"));
	}

	public void Save() {

		PlayerPrefs.SetInt ("checkpoint_1", checkpoint_1);
		PlayerPrefs.SetInt ("checkpoint_2", checkpoint_2);
		PlayerPrefs.SetInt ("checkpoint_3", checkpoint_3);
		PlayerPrefs.SetInt ("checkpoint_4", checkpoint_4);
		PlayerPrefs.SetInt ("checkpoint_5", checkpoint_5);
		PlayerPrefs.SetInt ("checkpoint_6", checkpoint_6);

		PlayerPrefs.SetInt ("playerDress", playerDress);

		PlayerPrefs.SetInt ("go_1", ToInt(go_1));
		PlayerPrefs.SetInt ("go_2", ToInt(go_2));
		PlayerPrefs.SetInt ("go_3", ToInt(go_3));
		PlayerPrefs.SetInt ("go_4", ToInt(go_4));
		PlayerPrefs.SetInt ("go_5", ToInt(go_5));
		PlayerPrefs.SetInt ("go_6", ToInt(go_6));
	}

	private int ToInt(bool x) {
		if (x) {
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Only exactly 1 maps to true, so a stored 2 or −1 reads as false.
	/// </summary>
	private bool ToBool(int y) {
		if (y == 1) {
			return true;
		}
		else {
			return false;
		}
	}
}
