using UnityEngine;

/// <summary>
/// The drag script of the ball the player throws in the fetch game: a UIDragObject that keeps the speed
/// of the last drag in mMomentum (world units per second) for the throw, and puts its target back where
/// it started once the ball has been brought back.
/// </summary>
public class UIDragObjectMine : UIDragObject {

	public Vector3 mMomentum = Vector3.zero;

	private Vector3 StartPos;

	void Start () {
		StartPos = target.localPosition;
	}

	protected override void OnDrag (Vector2 delta) {
		base.OnDrag(delta);
		mMomentum = new Vector3(delta.x, delta.y, 0f) * pixelSize / Time.deltaTime;
	}

	public void PutTargetToStartPos () {
		target.localPosition = StartPos;
		mMomentum = Vector3.zero;
	}
}
