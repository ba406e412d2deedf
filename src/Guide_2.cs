/*
 * Shows a guide sprite and fades it out. It hides itself at Start if Date_0.go_2 is already set.
 * Otherwise, after 200 steps it lowers alpha by 0.01 per step and deactivates at 0.02, about 298
 * steps in all.
 */
using UnityEngine;

public class Guide_2 : MonoBehaviour {
    private int time_2_guide;

    private GameObject playerManager_2_guide;
    private Date_0 playerControl_2_guide;
    private float alpha_2_guide = 1;

    void Start () {
        playerManager_2_guide = GameObject.Find("PlayerManager");
        playerControl_2_guide = playerManager_2_guide.gameObject.GetComponent<Date_0>();

        if (playerControl_2_guide.go_2)
        {
            gameObject.SetActive(false);
        }
    }
	
	void FixedUpdate () {
        time_2_guide++;

        if(time_2_guide >= 200)
        {
            alpha_2_guide -= 0.01f;
            GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_2_guide);

            if(alpha_2_guide <= 0.02f)
            {
                gameObject.SetActive(false);
            }
        }
        
    }
}
