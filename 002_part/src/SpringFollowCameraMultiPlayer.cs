using UnityEngine;
using System.Collections;

[System.Serializable]
[AddComponentMenu ("Third Person Camera/Spring Follow Camera")]
public class SpringFollowCameraMultiPlayer : MonoBehaviour {
	public Transform target;
	public float distance = 4.0f;
	public float height = 1.0f;		// how high the camera floats above the target
	public float smoothLag = 0.2f;	// how quickly the camera reaches its target position
	public float maxSpeed = 10.0f;	// how quickly the camera moves toward its target
	public float snapLag = 0.3f;	// how long does the camera snap into position when toggle is pressed
	public float clampHeadPositionScreenSpace = 0.75f;	// how far above center of screen the target can go before the camera swivels up
	public LayerMask lineOfSightMask;	// so the camera knows whether or not it needs to be moved forward to see the target
	private bool isSnapping = false;
	private Vector3 headOffset = Vector3.zero;
	public Vector3 centerOffset = Vector3.zero;
	private Vector3 velocity = Vector3.zero;
	private float targetHeight = 100000.0f;
	
	private bool carexploded=false;
	public GUITexture gameover;
	public GUITexture totaldamage;
	
	public virtual void Start (){
		gameover.enabled=false;
		totaldamage.enabled=false;
		}
	
	/// <summary>
	/// LateUpdate runs after every Update, so the camera follows the car's position for this frame
	/// and does not trail it by one.
	/// </summary>
	public virtual void LateUpdate (){
		if(!carexploded){
			var centerPos = target.position + centerOffset;
			var headPos = target.position + headOffset;
			
			// targetHeight is rewritten here before any use, so its large starting value is never
			// read.
			targetHeight = centerPos.y + height;
			
			// move horizontally and vertically towards our target.
			ApplyPositionDamping (new Vector3(centerPos.x, targetHeight, centerPos.z));
			
			// point the camera at the center of the character, but swivel upwards if the head is too close to the top of the screen
			SetUpRotation(centerPos, headPos);
		}
		else{
		// Once carexploded is set, the camera stops following and orbits the target at 20 degrees
		// per second around world up.
		transform.LookAt(target.position);
		transform.RotateAround (target.position, Vector3.up, 20 * Time.deltaTime);
		distance=5.0f;
		height=2.0f;
		}
	}
	
	public virtual void ApplySnapping (Vector3 targetCenter){
		if(!carexploded){
		var position = transform.position;
		// Only horizontal separation counts toward distance, because y is set separately from the
		// target height.
		var offset = position - targetCenter;
		offset.y=0;
		
		var currentDistance = offset.magnitude;
		
		var currentRotationAngle = target.eulerAngles.y;
		var currentCameraAngle = transform.eulerAngles.y;

		// velocity is shared with ApplyPositionDamping. Here x carries the angle speed and z the
		// distance speed, not axis speeds.
		currentCameraAngle = Mathf.SmoothDampAngle (currentCameraAngle, currentRotationAngle, ref velocity.x, snapLag);
		currentDistance = Mathf.SmoothDamp (currentDistance, distance, ref velocity.z, snapLag);
		
		var desiredPosition = targetCenter;
		desiredPosition += Quaternion.Euler (0,currentCameraAngle,0) * Vector3.back * currentDistance;
		desiredPosition.y = Mathf.SmoothDamp (position.y, targetCenter.y + height, ref velocity.y, smoothLag, maxSpeed);
		// prevent line of sight problems
		desiredPosition = AdjustLineOfSight(desiredPosition, targetCenter);
		
		transform.position = desiredPosition;
		
		// When within 3 degrees, snapping ends and velocity is cleared so the next damping starts
		// from rest.
		if(AngleDistance (currentCameraAngle, currentRotationAngle) < 3.0f) {
			isSnapping = false;
			velocity = Vector3.zero;
			}
		}
	}
	
    public virtual Vector3 AdjustLineOfSight (Vector3 newPosition, Vector3 target) {
    	if(!carexploded){
   			RaycastHit hit;
   			// The line is cast from the target outward. A hit pulls the camera onto the blocking
   			// surface and clears velocity, so the smoothing does not keep pushing into it.
   			if (Physics.Linecast (target, newPosition, out hit, lineOfSightMask.value)) {
        		velocity = Vector3.zero;
        		return hit.point;
   			}
    		else
        		return newPosition;
    	}
    	else
    	return Vector3.zero;
}
	
	public virtual void ApplyPositionDamping (Vector3 targetCenter){
		// we personally felt that the follow camera should have zero y so that the level terrain doesn't affect it
		
		if(!carexploded){
		var position = transform.position;
		var offset = position - targetCenter;
		// Flattening keeps the camera's current bearing around the car. If the camera is straight
		// above the centre, dir is zero and the desired point is the centre itself.
		offset.y=0;
		
		var dir = offset.normalized;
		
		// Example: camera at (10,5,0), centre (0,3,0), distance 4 gives desired (4,3,0). The
		// centre's y already includes height.
		var desiredPosition = (dir * distance) + targetCenter;
		
		desiredPosition.x=Mathf.SmoothDamp(position.x, desiredPosition.x, ref velocity.x, smoothLag, maxSpeed);
		desiredPosition.z=Mathf.SmoothDamp(position.z, desiredPosition.z, ref velocity.z, smoothLag, maxSpeed);
		desiredPosition.y=Mathf.SmoothDamp(position.y, targetCenter.y, ref velocity.y, smoothLag, maxSpeed);
		
		desiredPosition = AdjustLineOfSight(desiredPosition, targetCenter);
		transform.position = desiredPosition;
		}
	}	
	
	public virtual void SetUpRotation (Vector3 centerPos, Vector3 headPos ){
		// only adjust the Y angle after everything else is set up correctly
		if(!carexploded){
		var cameraPos = transform.position;
		var offsetToCenter = centerPos - cameraPos;
		
		// generate base rotation only around y-axis
		var yRotation = Quaternion.LookRotation(new Vector3 (offsetToCenter.x, 0, offsetToCenter.z));
		
		// The default pitch looks down at atan(height/distance). With 4 and 1 that is about 14
		// degrees.
		var relativeOffset = Vector3.forward * distance + Vector3.down * height;
		transform.rotation = yRotation * Quaternion.LookRotation(relativeOffset);
		
		// calculate the projected center position and top position in world space
		var centerRay = GetComponent<Camera>().ViewportPointToRay(new Vector3 (0.5f,0.5f,1));
		var topRay = GetComponent<Camera>().ViewportPointToRay(new Vector3 (0.5f,clampHeadPositionScreenSpace,1));
		
		var centerRayPos = centerRay.GetPoint(distance);
		var topRayPos = topRay.GetPoint(distance);
		
		var centerToTopAngle = Vector3.Angle(centerRay.direction, topRay.direction);
		
		// This gives degrees of view per world unit of height, measured at distance in front of
		// the camera.
		var heightToAngle = centerToTopAngle/ (centerRayPos.y - topRayPos.y);
		
		var extraLookAngle = heightToAngle * (centerRayPos.y - centerPos.y);
		// There is no tilt until the centre rises past the clamp line. Beyond it, only the excess
		// angle tilts the camera up.
		if (extraLookAngle < centerToTopAngle) {
			extraLookAngle = 0;

			}
		else
			extraLookAngle =  extraLookAngle- centerToTopAngle;
		transform.rotation *= Quaternion.Euler(-extraLookAngle, 0, 0);
		
		}else{
		// LateUpdate does not reach this branch after the explosion. It only matters when called
		// from elsewhere.
		transform.RotateAround (target.position, Vector3.up, 20 * Time.deltaTime);
		distance=5.0f;
		height=2.0f;
		}
	}
	
	public virtual float AngleDistance (float a, float b) {
		a = Mathf.Repeat(a, 360);
		b = Mathf.Repeat(b, 360);
		
		return Mathf.Abs(Mathf.DeltaAngle(a, b));
	}

	public virtual IEnumerator rotate(){

	transform.LookAt(target);
	
	
	// WaitForSeconds uses scaled time, so this second stretches if the game is slowed.
	yield return new WaitForSeconds(1);
	carexploded=true;

		// Restores normal time for the orbit and the overlay fade.
		Time.timeScale=1;
	
		gameover.enabled=true;
		// With default options, SendMessage logs an error if nothing on the overlay's object
		// handles FadeIn.
		gameover.gameObject.SendMessage("FadeIn");
	yield return  new WaitForSeconds(10);
	
	}
	
	public virtual IEnumerator TotalDamage(){

	transform.LookAt(target);
	
	
	yield return new WaitForSeconds(1);
	carexploded=true;

		Time.timeScale=1;
		totaldamage.enabled=true;
		totaldamage.gameObject.SendMessage("FadeIn");
	yield return  new WaitForSeconds(10);
	
	}

	/// <summary>
	/// This switches to the orbit at once, with no delay and no overlay.
	/// </summary>
	public virtual void  LookAtMe (){
		carexploded=true;
		transform.LookAt(target);
	}
	
	public virtual void Main (){}
}
