/*
 * Each physics step copies the running flags of four pickup controllers onto paired objects: while
 * a flag stays true its partner is shown, and once it turns false the partner is hidden. The
 * fragment controller is read from the down object and drives the up object. The heart, cloud and
 * triangle controllers are read from their up objects and drive the down objects. A false heart
 * flag also hides the heart terrain.
 */
using UnityEngine;

public class Back_6 : MonoBehaviour
{
    public GameObject fragment_down_6_back;
    public GameObject fragment_up_6_back;
    public GameObject heart_down_6_back;
    public GameObject heart_up_6_back;
    public GameObject cloud_down_6_back;
    public GameObject cloud_up_6_back;
    public GameObject triangle_up_6_back;
    public GameObject triangle_down_6_back;
    public GameObject terrain_heart_6_back;
    private Fragment_6 fragmentControl_6_back;
    private Heart_6 heartControl_6_back;
    private Cloud_6 cloudControl_6_back;
    private Triangle_6 triangleControl_6_back;
    // Start is called before the first frame update
    void Start()
    {
        // Controllers are cached once, so every referenced object must carry the matching
        // component; otherwise FixedUpdate throws when it reads the flag.
        fragmentControl_6_back = fragment_down_6_back.gameObject.GetComponent<Fragment_6>();
        heartControl_6_back = heart_up_6_back.gameObject.GetComponent<Heart_6>();
        cloudControl_6_back = cloud_up_6_back.gameObject.GetComponent<Cloud_6>();
        triangleControl_6_back = triangle_up_6_back.gameObject.GetComponent<Triangle_6>();
    }

    void FixedUpdate()
    {
        //fragment
        if (!fragmentControl_6_back.isrunning_6_fragment)
        {
            fragment_up_6_back.gameObject.SetActive(false);
        }
        else
        {
            fragment_up_6_back.gameObject.SetActive(true);
        }
        //heart
        if (!heartControl_6_back.isrunning_6_heart)
        {
            heart_down_6_back.gameObject.SetActive(false);
            // The heart terrain is only ever hidden here; the true branch does not turn it back
            // on.
            terrain_heart_6_back.gameObject.SetActive (false);
        }
        else
        {
            heart_down_6_back.gameObject.SetActive(true);
        }
        //cloud
        if (!cloudControl_6_back.isrunning_6_cloud)
        {
            cloud_down_6_back.gameObject.SetActive(false);
        }
        else
        {
            cloud_down_6_back.gameObject.SetActive(true);
        }
        //triangle
        if (!triangleControl_6_back.isrunning_6_triangle)
        {
            triangle_down_6_back.gameObject.SetActive(false);
        }
        else
        {
            triangle_down_6_back.gameObject.SetActive(true);
        }
    }
}
