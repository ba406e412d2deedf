/*
 * Rotates its object around z by rotateSpeed_4_vortex degrees per second each physics step.
 * Sleep_4 and Turntable_4 change that speed from outside.
 */
using UnityEngine;

public class Vortex_4 : MonoBehaviour
{
    //声明变量
    //旋转速度
    public int rotateSpeed_4_vortex;

    void Start()
    {
    }
    void FixedUpdate()
    {
        transform.Rotate(new Vector3(0, 0, 1) * rotateSpeed_4_vortex * Time.deltaTime);
    }
}
