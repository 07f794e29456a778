/*
 * Edit-mode component that only stores a reference to a scene GameObject.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UtilityApplyToPrefab : MonoBehaviour 
{   
    public GameObject ScenePrefab;
}
