/*
 * Keeps scenery in step with the level's collectibles and regions by switching objects on or off.
 * Start caches the Fragment_5, Heart_5, Prismatic_5 and Region_5 components from the assigned
 * objects, so those components must exist before the first physics step. FixedUpdate then polls
 * their public flags every step instead of reacting to events. As a result, each object it toggles
 * both ways ends each step in the state the flags dictate, whatever else changed it in between.
 */
using UnityEngine;

public class Back_5 : MonoBehaviour
{
    //碎片陆地
    public GameObject fragment_down_5_back;
    //碎片下落
    public GameObject fragment_up_5_back;
    //心中心陆地
    public GameObject heart_down_5_back;
    //心中心下落
    public GameObject heart_up_5_back;
    //三棱镜陆地
    public GameObject prismatic_down_5_back;
    //三棱镜下落
    public GameObject prismatic_up_5_back;
    //三棱镜虚陆地1
    public GameObject terrain_up_3_5_back;
    //三棱镜虚陆地2
    public GameObject terrain_down_3_5_back;
    //右区特效背景
    public GameObject terrain_down_5_5_back;
    //左区特效背景
    public GameObject terrain_down_4_5_back;
    //出生地普通背景
    public GameObject terrain_heart_5_back;
    //1区
    public GameObject box_1_5_back;
    //2区
    public GameObject box_2_5_back;
    //1区界限碰撞器 2D组件
    public GameObject region_1_5_back;
    //2区界限碰撞器 2D组件
    public GameObject region_2_5_back;
    //碎片控制
    Fragment_5 fragmentControl_5_back;
    //心中心控制
    Heart_5 heartControl_5_back;
    //三棱镜控制
    Prismatic_5 prismaticControl_5_back;
    //背景控制 区域角色进入1区状态
    Region_5 box_1_Control_5_back;
    //背景控制 区域角色进入2区状态
    Region_5 box_2_Control_5_back;

    /// <summary>
    /// Every field read here must be assigned in the scene; a missing component leaves a null that
    /// fails on the first FixedUpdate.
    /// </summary>
    void Start()
    {
        //获取碎片的组件
        fragmentControl_5_back = fragment_up_5_back.gameObject.GetComponent<Fragment_5>();
        //获取心中心的组件
        heartControl_5_back = heart_up_5_back.gameObject.GetComponent<Heart_5>();
        //获取三棱镜的组件
        prismaticControl_5_back = prismatic_up_5_back.gameObject.GetComponent<Prismatic_5>();
        //获取背景1的组件
        box_1_Control_5_back = region_1_5_back.gameObject.GetComponent<Region_5>();
        //获取背景2的组件
        box_2_Control_5_back = region_2_5_back.gameObject.GetComponent<Region_5>();
    }

    void FixedUpdate()
    {
        //碎片fragment_up_5_back与碎片陆地fragment_down_5_back
        if (!fragmentControl_5_back.isrunning_5_fragment)
        {
            // The fragment's land is shown while the fragment is still untouched (flag true) and
            // hidden once the player has collected it.
            fragment_down_5_back.gameObject.SetActive(false);
        }
        else
        {
            fragment_down_5_back.gameObject.SetActive(true);
        }

        //心中心heart_up_5_back与心中心陆地heart_down_5_back
        if (!heartControl_5_back.isrunning_5_heart)
        {
            heart_down_5_back.gameObject.SetActive(false);
            // The spawn background is only ever switched off by this script, never back on, so it
            // stays hidden after the heart is triggered.
            terrain_heart_5_back.gameObject.SetActive(false);
        }
        else
        {
            heart_down_5_back.gameObject.SetActive(true);
        }

        //三棱镜prismatic_up_5_back与三棱镜陆地prismatic_down_5_back
        if (!prismaticControl_5_back.isrunning_5_prismatic)
        {
            // The prism's land and both of its terrain pieces share one flag, so they appear and
            // disappear together.
            prismatic_down_5_back.gameObject.SetActive(false);
            terrain_up_3_5_back.gameObject.SetActive(false);
            terrain_down_3_5_back.gameObject.SetActive(false);
        }
        else
        {
            prismatic_down_5_back.gameObject.SetActive(true);
            terrain_up_3_5_back.gameObject.SetActive(true);
            terrain_down_3_5_back.gameObject.SetActive(true);
        }

        //1区是否产生光阴陆地
        if (box_1_Control_5_back.isinhere_5_region)
        {
            // Region 1 swaps two objects: while something is inside, the box shows and the
            // right-side effect background hides, otherwise the reverse, so exactly one of the
            // pair is active after each step.
            box_1_5_back.gameObject.SetActive(true);
            terrain_down_5_5_back.gameObject.SetActive(false);
        }
        else
        {
            box_1_5_back.gameObject.SetActive(false);
            terrain_down_5_5_back.gameObject.SetActive(true);
        }

        //2区是否产生光阴陆地
        if (box_2_Control_5_back.isinhere_5_region)
        {
            // Region 2 follows the same swap with the left-side effect background.
            box_2_5_back.gameObject.SetActive(true);
            terrain_down_4_5_back.gameObject.SetActive(false);
        }
        else
        {
            box_2_5_back.gameObject.SetActive(false);
            terrain_down_4_5_back.gameObject.SetActive(true);
        }
    }
}
