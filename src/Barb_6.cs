/*
 * Three terrain pieces rise and fall on staggered step counters that advance only while the
 * triangle controller's running flag is false. Each piece rises for 41 steps at 1 unit per second,
 * rests for 29 steps, sinks for 41 steps, and then snaps back to its saved start position before
 * repeating. The pieces begin their first rise 0, 30 and 60 steps after the flag turns false.
 */
using UnityEngine;

public class Barb_6 : MonoBehaviour
{
    public GameObject terrain_up_3_6_barb;
    public GameObject terrain_up_4_6_barb;
    public GameObject terrain_up_5_6_barb;
    public GameObject triangle_up_6_barb;
    /// <summary>
    /// Saved start positions let each cycle end with a snap back, which removes drift left by the
    /// per-step Translate calls.
    /// </summary>
    private Vector3 terrain_up_position_3_6_barb;
    private Vector3 terrain_up_position_4_6_barb;
    private Vector3 terrain_up_position_5_6_barb;
    private int time_1_6_barb;
    private int time_2_6_barb;
    private int time_3_6_barb;
    private Triangle_6 triangleControl_6_barb;
    // Start is called before the first frame update
    void Start()
    {
        // Starting at -1 keeps every window closed until the first increment; piece 3 then reaches
        // 0 and rises on the same step the flag turns false.
        time_1_6_barb = -1;
        time_2_6_barb = -1;
        time_3_6_barb = -1;
        triangleControl_6_barb = triangle_up_6_barb.gameObject.GetComponent<Triangle_6>();
        terrain_up_position_3_6_barb = terrain_up_3_6_barb.transform.position;
        terrain_up_position_4_6_barb = terrain_up_4_6_barb.transform.position;
        terrain_up_position_5_6_barb = terrain_up_5_6_barb.transform.position;
    }

    void FixedUpdate()
    {
        //terrain前进
        if (!triangleControl_6_barb.isrunning_6_triangle)
        {
            time_1_6_barb++;
            time_2_6_barb++;
            time_3_6_barb++;
        }
        // Piece 3 rises for counts 0-40, rests for 41-69 and sinks for 70-110. At 111 the counter
        // is set to 0, and the next increment makes it 1, so the loop repeats every 111 steps.
        if (time_1_6_barb >= 0 && time_1_6_barb <= 40)
        {
            terrain_up_3_6_barb.transform.Translate(new Vector3(0, 1, 0) * 1f * Time.deltaTime);
        }
        if (time_1_6_barb >= 70 && time_1_6_barb<= 110)
        {
            terrain_up_3_6_barb.transform.Translate(new Vector3(0, 1, 0) * -1f * Time.deltaTime);
        }
        if (time_1_6_barb >= 111)
        {
            time_1_6_barb = 0;
            terrain_up_3_6_barb.transform.position = terrain_up_position_3_6_barb;
        }

        // Piece 4 has the same 111-step loop shifted by 30. Its reset goes back to 30 rather than
        // 0, so the offset is kept on every cycle.
        if (time_2_6_barb >= 30 && time_2_6_barb <= 70)
        {
            terrain_up_4_6_barb.transform.Translate(new Vector3(0, 1, 0) * 1f * Time.deltaTime);
        }
        if (time_2_6_barb >= 100 && time_2_6_barb <= 140)
        {
            terrain_up_4_6_barb.transform.Translate(new Vector3(0, 1, 0) * -1f * Time.deltaTime);
        }
        if (time_2_6_barb >= 141)
        {
            time_2_6_barb = 30;
            terrain_up_4_6_barb.transform.position = terrain_up_position_4_6_barb;
        }

        // Piece 5 is shifted by 60, and its reset returns the counter to 60.
        if (time_3_6_barb >= 60 && time_3_6_barb <= 100)
        {
            terrain_up_5_6_barb.transform.Translate(new Vector3(0, 1, 0) * 1f * Time.deltaTime);
        }
        if (time_3_6_barb >= 130 && time_3_6_barb <= 170)
        {
            terrain_up_5_6_barb.transform.Translate(new Vector3(0, 1, 0) * -1f * Time.deltaTime);
        }
        if (time_3_6_barb >= 171)
        {
            time_3_6_barb = 60;
            terrain_up_5_6_barb.transform.position = terrain_up_position_5_6_barb;
        }
    }
}
