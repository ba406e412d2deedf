/*
 * Swaps pieces of the level scenery according to the state of the key, button, fragment and heart
 * scripts that Start fetches from the *_up_* objects. Start sets the first visibility of the
 * terrain pieces. After that, FixedUpdate reads each script's isrunning flag every physics step,
 * and once a flag turns false it applies that item's changed layout. The *_down_* key, fragment
 * and heart objects are only hidden here, following their *_up_* counterparts.
 */
using UnityEngine.UI;
using UnityEngine;

public class Back_3 : MonoBehaviour
{
    public GameObject terrain_down_2_3_back;   
    public GameObject box_down_Left_3_back;//左边墙
    public GameObject terrain_down_3_3_back;   //从左往右第四块墙
    public GameObject box_up_Left_3_back; 
    public GameObject terrain_down_4_3_back;//从左往右第四块墙下面
    public GameObject terrain_down_5_3_back;//右边墙下
    public GameObject box_top_right_3_back;  //右边墙
    public GameObject terrain_down_6_3_back;//右边墙上
    public GameObject box_top_left_3_back;//上方墙 
   
    public GameObject key_up_3_back;
    public GameObject button_up_3_back;
    public GameObject key_down_3_back, fragment_down_3_back, fragment_up_3_back;
    public GameObject heart_down_3_back,heart_up_3_back;
    /// <summary>
    /// These four references are read once in Start; all four *_up_* objects must carry the
    /// matching script, or FixedUpdate throws on the first step.
    /// </summary>
    private Fragment_3 fragmentControl;
    private Heart_3 heartControl;
    private Button_3 buttonControl;
    private Key_3 keyControl;
    private void Start()
    {
        keyControl = key_up_3_back.gameObject.GetComponent<Key_3>();
        buttonControl = button_up_3_back.gameObject.GetComponent<Button_3>();
        fragmentControl = fragment_up_3_back.gameObject.GetComponent<Fragment_3>();
        heartControl = heart_up_3_back.gameObject.GetComponent<Heart_3>();
        // Starting layout: pieces 3 and 6 visible, pieces 2, 4 and 5 hidden.
        terrain_down_2_3_back.gameObject.SetActive(false);
        terrain_down_3_3_back.gameObject.SetActive(true);
        terrain_down_4_3_back.gameObject.SetActive(false);
        terrain_down_5_3_back.gameObject.SetActive(false);
        terrain_down_6_3_back.gameObject.SetActive(true);
    }
    private void FixedUpdate()
    {
        // The block repeats every step once the key is taken, so these objects stay in this state
        // even if something else re-enables them.
        if(!keyControl.isrunning_3_key){
            terrain_down_2_3_back.gameObject.SetActive(true);
            box_down_Left_3_back.gameObject.SetActive(false);
            terrain_down_3_3_back.gameObject.SetActive(false);
            box_up_Left_3_back.gameObject.SetActive(true);
            key_down_3_back.gameObject.SetActive(false);
        }
        // Button_3 clears this flag when its box lands on it, which moves the blocking wall from
        // the right side to the top.
        if(!buttonControl.isrunning_3_button){
            terrain_down_5_3_back.gameObject.SetActive(true);
            box_top_right_3_back.gameObject.SetActive(false);
            terrain_down_6_3_back.gameObject.SetActive(false);
            box_top_left_3_back.gameObject.SetActive(true);
        }
        if(!fragmentControl.isrunning_3_fragment){
            fragment_down_3_back.gameObject.SetActive(false);
        }
        if(!heartControl.isrunning_3_heart){
            heart_down_3_back.gameObject.SetActive(false);
        }
    }
}
