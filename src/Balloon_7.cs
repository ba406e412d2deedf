using UnityEngine;

/// <summary>
/// Drifts diagonally, 0.5 right and 0.25 up per second.
/// </summary>
public class Balloon_7 : MonoBehaviour
{
    // Update is called once per frame
    void FixedUpdate()
    {
        gameObject.transform.Translate(Vector3.right * 0.5f  * Time.deltaTime);

        gameObject.transform.Translate(Vector3.up * 0.25f * Time.deltaTime);
    }
}
