/*
 * Turns a turntable and swaps which of two terrains is shown. Each player entry resets the
 * Vortex_4 spin on this object to 600 and flips the direction flag. Update then slows the spin by
 * 8 per frame until it stops. It also shrinks the terrain that is currently shown, then hides it
 * and grows the other one. The run flag is never cleared once set, so this logic keeps running
 * every frame after the first entry.
 */
using UnityEngine;

public class Turntable_4 : MonoBehaviour
{
    //声明变量
    //角色
    public GameObject player_4_turntable;
    //两侧陆地
    public GameObject terrain_up_2_4_turntable;
    public GameObject terrain_up_3_4_turntable;
    //圆盘a运行旋转方向
    public bool abisrunning_4_turntable;
    //圆盘运行旋转方向
    bool isrunning_4_turntable;
    //陆地大小
    float terrain_scale_4_turntable;
    //漩涡特效
    Vortex_4 vortexControl_4_turntable;

    void Start()
    {
        // Vortex_4 must be on this same object; its speed is the spin this script slows down.
        vortexControl_4_turntable = gameObject.GetComponent<Vortex_4>();
    }

    void Update()
    {
        //圆盘启动
        if (isrunning_4_turntable)
        {
            if (vortexControl_4_turntable.rotateSpeed_4_vortex >= 0.1f)
            {
                // From 600, steps of 8 reach exactly 0 after 75 frames; the else branch then holds
                // it at 0.
                vortexControl_4_turntable.rotateSpeed_4_vortex -= 8;
            }
            else
            {
                vortexControl_4_turntable.rotateSpeed_4_vortex = 0;
            }
            //两边陆地变化
            if (abisrunning_4_turntable)
            {
                if (terrain_up_2_4_turntable.transform.localScale.x > 0.1f)
                {
                    // Shrinking by 0.025 per frame takes a terrain at scale 1 down to 0.1 in about
                    // 36 frames.
                    terrain_up_2_4_turntable.transform.localScale -= new Vector3(0.025f, 0.025f, 0);
                }
                else
                {
                    // After the shrink, this branch runs every frame: it pins the old terrain at
                    // 0.1, keeps it hidden and grows the other terrain to 1, then clamps it there.
                    terrain_up_2_4_turntable.transform.localScale = new Vector3(0.1f, 0.1f, 1);
                    terrain_up_2_4_turntable.gameObject.SetActive(false);
                    terrain_up_3_4_turntable.gameObject.SetActive(true);
                    //两边陆地变化
                    if (terrain_up_3_4_turntable.transform.localScale.x < 1f)
                    {
                        terrain_up_3_4_turntable.transform.localScale += new Vector3(0.025f, 0.025f, 0);
                    }
                    else
                    {
                        terrain_up_3_4_turntable.transform.localScale = new Vector3(1, 1, 1);
                    }
                }
            }
            //两边陆地变化
            else
            {
                // This mirrors the branch above with the two terrains swapped.
                if (terrain_up_3_4_turntable.transform.localScale.x > 0.1f)
                {
                    terrain_up_3_4_turntable.transform.localScale -= new Vector3(0.025f, 0.025f, 0);
                }
                else
                {
                    terrain_up_3_4_turntable.transform.localScale = new Vector3(0.1f, 0.1f, 1);
                    terrain_up_3_4_turntable.gameObject.SetActive(false);
                    terrain_up_2_4_turntable.gameObject.SetActive(true);
                    //两边陆地变化
                    if (terrain_up_2_4_turntable.transform.localScale.x < 1f)
                    {
                        terrain_up_2_4_turntable.transform.localScale += new Vector3(0.025f, 0.025f, 0);
                    }
                    else
                    {
                        terrain_up_2_4_turntable.transform.localScale = new Vector3(1, 1, 1);
                    }
                }
            }

        }
    }

    //圆盘是否启动
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Each entry toggles abisrunning_4_turntable, so consecutive visits alternate which
        // terrain shrinks. The spin restarts at 600 on every visit.
        if (player_4_turntable == collision.gameObject)
        {
            //漩涡特效
            vortexControl_4_turntable.rotateSpeed_4_vortex = 600;
            //圆盘a旋转方向
            if (!abisrunning_4_turntable)
            {
                abisrunning_4_turntable = true;
                isrunning_4_turntable = true;
            }
            else
            {
                abisrunning_4_turntable = false;
                isrunning_4_turntable = true;
            }
        }
    }
}
