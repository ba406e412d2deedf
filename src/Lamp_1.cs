/*
 * Pulses the sprite by moving alpha back and forth between about 0.05 and 0.95, at 0.01 per step.
 */
using UnityEngine;

public class Lamp_1 : MonoBehaviour {
    private float alpha_1_lamp;
    private bool lampLight_1_lamp;

    void Start()
    {
        alpha_1_lamp = 0;
    }

    private void FixedUpdate()
    {
        //light
        if (alpha_1_lamp <= 0.05f)
        {
            lampLight_1_lamp = true;
        }
        else if (alpha_1_lamp >= 0.95f)
        {
            lampLight_1_lamp = false;
        }

        if (lampLight_1_lamp)
        {
            alpha_1_lamp += 0.01f;
        }
        else
        {
            alpha_1_lamp -= 0.01f;
        }
        GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, alpha_1_lamp);
    }


}
