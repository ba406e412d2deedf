/*
 * Each physics step copies the state of the up-side fragment, heart and four regions onto their
 * back-side counterparts. The fragment's and heart's running flags show or hide the down fragment,
 * the down heart and terrain 6. Each Region_2 flag then chooses whether a box is shown in place of
 * one terrain piece. Start caches every component that FixedUpdate reads, so Start must have run
 * and each referenced object must carry its component. Terrain 2 is written twice per step, first
 * by the heart block and then by the box 1 block, and the second write is the one that holds.
 */
using UnityEngine;

public class Back_2 : MonoBehaviour {
    public GameObject fragment_down_2_back;
    public GameObject fragment_up_2_back;

    public GameObject heart_down_2_back;
    public GameObject heart_up_2_back;

    public GameObject terrain_down_2_2_back;
    public GameObject terrain_down_3_2_back;
    public GameObject terrain_down_4_2_back;
    public GameObject terrain_down_5_2_back;
    public GameObject terrain_down_6_2_back;

    public GameObject box_1_2_back;
    public GameObject box_2_2_back;
    public GameObject box_3_2_back;
    public GameObject box_4_2_back;

    public GameObject region_1_2_back;
    public GameObject region_2_2_back;
    public GameObject region_3_2_back;
    public GameObject region_4_2_back;

    /// <summary>
    /// Controllers on the up-side objects. Their running flags decide what the back-side copies
    /// show.
    /// </summary>
    private Fragment_2 fragmentControl_2_back;
    private Heart_2 heartControl_2_back;

    /// <summary>
    /// One controller per region. Its isinhere_2_region flag picks between a box and one terrain
    /// piece.
    /// </summary>
    private Region_2 box_1_Control_2_back;
    private Region_2 box_2_Control_2_back;
    private Region_2 box_3_Control_2_back;
    private Region_2 box_4_Control_2_back;

    void Start () {
        fragmentControl_2_back = fragment_up_2_back.gameObject.GetComponent<Fragment_2>();
        heartControl_2_back = heart_up_2_back.gameObject.GetComponent<Heart_2>();
        box_1_Control_2_back = region_1_2_back.gameObject.GetComponent<Region_2>();
        box_2_Control_2_back = region_2_2_back.gameObject.GetComponent<Region_2>();
        box_3_Control_2_back = region_3_2_back.gameObject.GetComponent<Region_2>();
        box_4_Control_2_back = region_4_2_back.gameObject.GetComponent<Region_2>();
    }

    void FixedUpdate()
    {
        // The down fragment is visible only while the up fragment has not been collected, that is,
        // while isrunning is true.
        if (!fragmentControl_2_back.isrunning_2_fragment)
        {
            fragment_down_2_back.gameObject.SetActive(false);
        }
        else
        {
            fragment_down_2_back.gameObject.SetActive(true);
        }

        // Once the heart is taken, the down heart and terrain 6 are hidden. While the heart is
        // still there, both are shown.
        if (!heartControl_2_back.isrunning_2_heart)
        {
            heart_down_2_back.gameObject.SetActive(false);
            // Hides down terrain 2 once the heart is taken; the box 1 check below keeps it hidden.
            terrain_down_2_2_back.gameObject.SetActive(false);
            terrain_down_6_2_back.gameObject.SetActive(false);
        }
        else
        {
            heart_down_2_back.gameObject.SetActive(true);
            terrain_down_6_2_back.gameObject.SetActive(true);
        }


        // Region 1 pairs box 1 with terrain 2. With box 1 out of its region, terrain 2 follows the
        // heart flag: heart still present gives terrain on, heart taken gives terrain off.
        if (box_1_Control_2_back.isinhere_2_region == true)
        {
            box_1_2_back.gameObject.SetActive(true);
            terrain_down_2_2_back.gameObject.SetActive(false);
        }
        else
        {
            box_1_2_back.gameObject.SetActive(false);
            terrain_down_2_2_back.gameObject.SetActive(heartControl_2_back.isrunning_2_heart);
        }

        // Region 2 pairs box 2 with terrain 3. Whichever of the two is shown, the other is hidden.
        if (box_2_Control_2_back.isinhere_2_region == true)
        {
            box_2_2_back.gameObject.SetActive(true);
            terrain_down_3_2_back.gameObject.SetActive(false);
        }
        else
        {
            box_2_2_back.gameObject.SetActive(false);
            terrain_down_3_2_back.gameObject.SetActive(true);
        }

        // Region 3 pairs with terrain 5, and region 4 below pairs with terrain 4, so the pairing
        // is not in numeric order.
        if (box_3_Control_2_back.isinhere_2_region == true)
        {
            box_3_2_back.gameObject.SetActive(true);
            terrain_down_5_2_back.gameObject.SetActive(false);
        }
        else
        {
            box_3_2_back.gameObject.SetActive(false);
            terrain_down_5_2_back.gameObject.SetActive(true);
        }

        if (box_4_Control_2_back.isinhere_2_region == true)
        {
            box_4_2_back.gameObject.SetActive(true);
            terrain_down_4_2_back.gameObject.SetActive(false);
        }
        else
        {
            box_4_2_back.gameObject.SetActive(false);
            terrain_down_4_2_back.gameObject.SetActive(true);
        }
    }

}
