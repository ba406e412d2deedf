/*
 * Once at start, scales this object on all axes by screen width over 1920 and remaps its position
 * from a 1920x1080 layout, forcing z to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class UIAdaptation : MonoBehaviour
{
	float kaiFaWidth= 1920;
	float kaiFaHeight=1080;

	// Use this for initialization
	void Start ()
	{
		//获得屏幕分辨率
		float screenWidth = Screen.width;
		float screenHeight = Screen.height;

		float shiPeiWidth = screenWidth / kaiFaWidth;

		transform.localScale = new Vector3 (transform.localScale.x * shiPeiWidth, transform.localScale.y * shiPeiWidth, transform.localScale.z * shiPeiWidth);
		// For example, on a 960 wide screen x 0 gives (0 - 480 + 960) / 1920 * 960 = 240.
		float worldPosX = transform.position.x - screenWidth / 2 + kaiFaWidth / 2;
		float worldPosY = transform.position.y - screenHeight / 2 + kaiFaHeight / 2;
		transform.position = new Vector3 (worldPosX / kaiFaWidth * screenWidth, worldPosY / kaiFaHeight * screenHeight, 0);

	}
}
