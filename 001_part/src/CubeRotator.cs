using UnityEngine;

public class CubeRotator : MonoBehaviour {

	private Transform cube;
	public float speed = 15;

	private bool shouldRotate = true;
	// Use this for initialization
	void Start () {
		cube = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {
		if (shouldRotate)
		{
			// The rotation is about local z, scaled by deltaTime, so speed is degrees per second
			// no matter the frame rate.
			cube.Rotate(Vector3.forward, Time.deltaTime * speed);
		}
	}

	/// <summary>
	/// Each call flips the state, so two calls bring it back.
	/// </summary>
	public void togglePauseRotation()
	{
		Debug.Log("toggle pause");
		shouldRotate = !shouldRotate;
	}

}
