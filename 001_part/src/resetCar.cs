using UnityEngine;

/// <summary>
/// Pressing R puts the target back upright at the origin, raised 0.2.
/// </summary>
public class resetCar : MonoBehaviour
{

    public Transform target;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown("r"))
        {
            target.position = new Vector3(0, 0.2f, 0);
            target.rotation = Quaternion.identity;
        }
    }


}
