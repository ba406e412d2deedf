/*
 * Each physics step copies the state of four Region_4 areas and one Turntable_4 onto the scene.
 * For every area, in both terrain sets A and B, it shows either the box piece or the plain terrain
 * piece, and the turntable flag picks which of the two sets is visible. Start caches the five
 * components, so the box_position and turntable objects must carry them. The two public running
 * flags are set from outside by Fragment_4 and Heart_4 when their fade ends, and from then on the
 * matching pickups are switched off every step.
 */
using UnityEngine;

public class Back_4 : MonoBehaviour
{
    /// <summary>
    /// The four region objects; each must have a Region_4 component, read in Start. Their order
    /// decides which side each one drives: 1 right, 2 top, 3 mid, 4 left.
    /// </summary>
    public GameObject box_position_1_4_back;
    public GameObject box_position_2_4_back;
    public GameObject box_position_3_4_back;
    public GameObject box_position_4_4_back;

    /// <summary>
    /// Paired pieces for each side in both sets: after every step, for each side and set, exactly
    /// one of the box piece and the terrain piece is active.
    /// </summary>
    public GameObject terrain_down_A_box_right_4_back;
    public GameObject terrain_down_A_terrain_right_4_back;
    public GameObject terrain_down_A_box_left_4_back;
    public GameObject terrain_down_A_terrain_left_4_back;
    public GameObject terrain_down_A_box_mid_4_back;
    public GameObject terrain_down_A_terrain_mid_4_back;
    public GameObject terrain_down_A_box_top_4_back;
    public GameObject terrain_down_A_terrain_top_4_back;
    public GameObject terrain_down_B_box_right_4_back;
    public GameObject terrain_down_B_terrain_right_4_back;
    public GameObject terrain_down_B_box_left_4_back;
    public GameObject terrain_down_B_terrain_left_4_back;
    public GameObject terrain_down_B_box_mid_4_back;
    public GameObject terrain_down_B_terrain_mid_4_back;
    public GameObject terrain_down_B_box_top_4_back;
    public GameObject terrain_down_B_terrain_top_4_back;

    public GameObject turntable_up_4_back;

    /// <summary>
    /// Parents of the two terrain sets; after each step only one is active, chosen by the turntable
    /// flag.
    /// </summary>
    public GameObject terrain_down_A;
    public GameObject terrain_down_B;

    /// <summary>
    /// Set true by Fragment_4 once its pickup has faded out; no code in this class clears it.
    /// </summary>
    public bool isFragmentRunning_4_back;
    public GameObject fragment_up_4_back;
    public GameObject fragment_A_4_back;
    public GameObject fragment_B_4_back;

    /// <summary>
    /// Set true by Heart_4 after its fade; while true, the heart objects and their terrain pieces
    /// are switched off on every step.
    /// </summary>
    public bool isHeartRunning_4_back;
    public GameObject heart_up_4_back;
    public GameObject heart_A_4_back;
    public GameObject heart_B_4_back;
    public GameObject heartTerrain_up_4_back;
    public GameObject heartTerrain_A_4_back;
    public GameObject heartTerrain_B_4_back;

    private Region_4 box_1_Control_4_back;
    private Region_4 box_2_Control_4_back;
    private Region_4 box_3_Control_4_back;
    private Region_4 box_4_Control_4_back;
    private Turntable_4 turntableControl_4_back;

    // Start is called before the first frame update
    void Start()
    {
        box_1_Control_4_back = box_position_1_4_back.gameObject.GetComponent<Region_4>();
        box_2_Control_4_back = box_position_2_4_back.gameObject.GetComponent<Region_4>();
        box_3_Control_4_back = box_position_3_4_back.gameObject.GetComponent<Region_4>();
        box_4_Control_4_back = box_position_4_4_back.gameObject.GetComponent<Region_4>();

        turntableControl_4_back = turntable_up_4_back.gameObject.GetComponent<Turntable_4>();
    }

    void FixedUpdate()
    {
        // Each region is handled the same way: if it reports something inside, the box pieces of
        // both sets show and the terrain pieces hide, otherwise the reverse. Both sets are updated
        // even while one is hidden, so when the turntable swaps sets, the newly shown set already
        // matches the regions.
        if(box_1_Control_4_back.isinhere_4_region==true)
        {
            terrain_down_A_box_right_4_back.gameObject.SetActive(true);
            terrain_down_A_terrain_right_4_back.gameObject.SetActive(false);
            terrain_down_B_box_right_4_back.gameObject.SetActive(true);
            terrain_down_B_terrain_right_4_back.gameObject.SetActive(false);
        }
        else
        {
            terrain_down_A_box_right_4_back.gameObject.SetActive(false);
            terrain_down_A_terrain_right_4_back.gameObject.SetActive(true);
            terrain_down_B_box_right_4_back.gameObject.SetActive(false);
            terrain_down_B_terrain_right_4_back.gameObject.SetActive(true);
        }

        // Region 2 maps to the top side, region 3 to mid and region 4 to left, which is not the
        // order the fields are declared in.
        if(box_2_Control_4_back.isinhere_4_region==true)
        {
            terrain_down_A_box_top_4_back.gameObject.SetActive(true);
            terrain_down_A_terrain_top_4_back.gameObject.SetActive(false);
            terrain_down_B_box_top_4_back.gameObject.SetActive(true);
            terrain_down_B_terrain_top_4_back.gameObject.SetActive(false);
        }
        else
        {
            terrain_down_A_box_top_4_back.gameObject.SetActive(false);
            terrain_down_A_terrain_top_4_back.gameObject.SetActive(true);
            terrain_down_B_box_top_4_back.gameObject.SetActive(false);
            terrain_down_B_terrain_top_4_back.gameObject.SetActive(true);
        }

        if(box_3_Control_4_back.isinhere_4_region==true)
        {
            terrain_down_A_box_mid_4_back.gameObject.SetActive(true);
            terrain_down_A_terrain_mid_4_back.gameObject.SetActive(false);
            terrain_down_B_box_mid_4_back.gameObject.SetActive(true);
            terrain_down_B_terrain_mid_4_back.gameObject.SetActive(false);
        }
        else
        {
            terrain_down_A_box_mid_4_back.gameObject.SetActive(false);
            terrain_down_A_terrain_mid_4_back.gameObject.SetActive(true);
            terrain_down_B_box_mid_4_back.gameObject.SetActive(false);
            terrain_down_B_terrain_mid_4_back.gameObject.SetActive(true);
        }

        if(box_4_Control_4_back.isinhere_4_region==true)
        {
            terrain_down_A_box_left_4_back.gameObject.SetActive(true);
            terrain_down_A_terrain_left_4_back.gameObject.SetActive(false);
            terrain_down_B_box_left_4_back.gameObject.SetActive(true);
            terrain_down_B_terrain_left_4_back.gameObject.SetActive(false);
        }
        else
        {
            terrain_down_A_box_left_4_back.gameObject.SetActive(false);
            terrain_down_A_terrain_left_4_back.gameObject.SetActive(true);
            terrain_down_B_box_left_4_back.gameObject.SetActive(false);
            terrain_down_B_terrain_left_4_back.gameObject.SetActive(true);
        }

        // A turntable that is not running shows set A, and a running one shows set B. Example: if
        // the flag turns true, on the next step A is hidden and B is shown with its side pieces
        // already matching the regions.
        if(turntableControl_4_back.abisrunning_4_turntable==false)
        {
            terrain_down_A.gameObject.SetActive(true);
            terrain_down_B.gameObject.SetActive(false);
        }
        else
        {
            terrain_down_A.gameObject.SetActive(false);
            terrain_down_B.gameObject.SetActive(true);
        }

        // These blocks only turn objects off and never back on, so while a flag stays true the
        // pickups stay hidden, even if something else re-enables them.
        if(isFragmentRunning_4_back==true)
        {
            fragment_up_4_back.gameObject.SetActive(false);
            fragment_A_4_back.gameObject.SetActive(false);
            fragment_B_4_back.gameObject.SetActive(false);
        }

        if(isHeartRunning_4_back==true)
        {
            heart_up_4_back.gameObject.SetActive(false);
            heart_A_4_back.gameObject.SetActive(false);
            heart_B_4_back.gameObject.SetActive(false);
            heartTerrain_up_4_back.gameObject.SetActive(false);
            heartTerrain_A_4_back.gameObject.SetActive(false);
            heartTerrain_B_4_back.gameObject.SetActive(false);
        }



    }
}
