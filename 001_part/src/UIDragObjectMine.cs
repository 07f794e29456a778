using UnityEngine;

/// <summary>
/// The drag script of the ball the player throws in the fetch game: a UIDragObject that keeps the momentum
/// of the last drag in mMomentum (the world units that drag moved its target by) for the throw, and puts
/// its target back where it started once the ball has been brought back.
/// </summary>
public class UIDragObjectMine : UIDragObject {

	public Vector3 mMomentum = Vector3.zero;

	private Vector3 StartPos;

	void Start () {
		StartPos = target.localPosition;
	}

	protected override void OnDrag (Vector2 delta) {
		Vector3 before = target.position;
		base.OnDrag(delta);
		mMomentum = target.position - before;
	}

	public void PutTargetToStartPos () {
		target.localPosition = StartPos;
		mMomentum = Vector3.zero;
	}
}
