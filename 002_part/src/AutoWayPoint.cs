using UnityEngine;

/// <summary>
/// Marker component: it only draws an editor icon at its position and has no runtime behaviour.
/// </summary>
public class AutoWayPoint : MonoBehaviour
{

    public void Start()
    {
        
    }
      
    // Show a small icon in the editor so waypoints can be easily seen in the inspector / Scene
    // DrawIcon uses the Unity Editor 
    // http://unity3d.com/support/documentation/ScriptReference/Gizmos.DrawIcon.html
    public void OnDrawGizmos()
    {
        //Display waypoint icon in the editor
        Gizmos.DrawIcon(transform.position, "WaypointHeading.tif");
    }
       
}
