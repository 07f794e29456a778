/*
 * Third-person follow camera that, each LateUpdate, damps itself toward a point distance units
 * from the target horizontally and height above its center. It pulls in to any obstacle on
 * lineOfSightMask, then aims down at the target with optional tilt roll. Touches cycle the field
 * of view and, once carexploded is set, drive the menu and restart buttons. rotate, TotalDamage
 * and LookAtMe set carexploded, after which LateUpdate stops following and orbits the target.
 * TotalDamage also shows and saves a star rating and returns to the Sellect2 scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[AddComponentMenu("Third Person Camera/Spring Follow Camera")]
public class SpringFollowCamera : MonoBehaviour
{
	public Transform target;
	public float distance = 4f;
	public float height = 1f;
	public float smoothLag = 0.2f;
	public float maxSpeed = 10f;
	public float snapLag = 0.3f;
	public float clampHeadPositionScreenSpace = 0.75f;
	public LayerMask lineOfSightMask = 0;
	private bool isSnapping;
	private Vector3 headOffset = Vector3.zero;
	public Vector3 centerOffset = Vector3.zero;
	/// <summary>
	/// Shared SmoothDamp velocity, one component per axis, reused across frames and by
	/// ApplySnapping. It is zeroed when a linecast hits, so damping restarts from rest.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	private float targetHeight = 100000f;
	private float steercamera;
	private bool carexploded;
	public GUITexture gameover;
	public GUITexture totaldamage;
	public GUITexture menu;
	public GUITexture restart;
	private int myvalueconverted;
	public AudioClip click;
	public GUITexture CameraView;
	public AudioClip camerasound;
	private int camerazoom;
	public GUITexture stars;
	public Texture2D[] frames;
	public AudioClip starssnd;

	public virtual void Start()
	{
		stars.enabled = false;
		gameover.enabled = false;
		totaldamage.enabled = false;
		camerazoom = 1;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// Menu and restart respond only after carexploded is set, while the camera button
				// works at any time.
				if (touch.phase == TouchPhase.Began)
				{
					if (carexploded == true)
					{
						if (menu.HitTest(touch.position) && menu.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(loadmenu());
						}
						else if (restart.HitTest(touch.position) && restart.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(restartlevel());
						}
					}
					if (CameraView.HitTest(touch.position))
					{
						GetComponent<AudioSource>().PlayOneShot(camerasound);
						// Each tap moves to the next step, giving field of view 90, 100, 90, 80
						// and then repeating.
						if (camerazoom == 1)
						{
							GetComponent<Camera>().fieldOfView = 90;
							camerazoom = 2;
						}
						else if (camerazoom == 2)
						{
							GetComponent<Camera>().fieldOfView = 100;
							camerazoom = 3;
						}
						else if (camerazoom == 3)
						{
							GetComponent<Camera>().fieldOfView = 90;
							camerazoom = 4;
						}
						else if (camerazoom == 4)
						{
							GetComponent<Camera>().fieldOfView = 80;
							camerazoom = 1;
						}
					}
				}
			}
		}
	}

	public virtual IEnumerator loadmenu()
	{
		menu.enabled = false;
		yield return new WaitForSeconds(0.5f);
		// Time.timeScale is global and survives loading a scene, so it is reset to 1 before
		// leaving.
		Time.timeScale = 1f;
		Application.LoadLevel("Menu");
	}

	public virtual IEnumerator restartlevel()
	{
		restart.enabled = false;
		gameover.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void LateUpdate()
	{
		if (carexploded == false)
		{
			Vector3 targetCenter = target.position + centerOffset;
			Vector3 targetHead = target.position + headOffset;
			targetHeight = targetCenter.y + height;
			ApplyPositionDamping(new Vector3(targetCenter.x, targetHeight, targetCenter.z));
			SetUpRotation(targetCenter, targetHead);
		}
		else
		{
			// After the end, the camera looks at the target and orbits it about world up at 20
			// degrees per second.
			distance = 5f;
			height = 2f;
			transform.LookAt(target.position);
			transform.RotateAround(target.position, Vector3.up, 20 * Time.deltaTime);
		}
	}

	public virtual void ApplySnapping(Vector3 targetCenter)
	{
		if (carexploded == false)
		{
			Vector3 position = transform.position;
			// Heading is smoothed toward the target's yaw and distance toward distance, then the
			// camera is placed behind that heading. Once within 3 degrees the snap ends and
			// velocity is cleared.
			Vector3 offset = position - targetCenter;
			offset.y = 0;
			float currentDistance = offset.magnitude;
			float wantedHeading = target.eulerAngles.y;
			float yAngle = transform.eulerAngles.y;
			yAngle = Mathf.SmoothDampAngle(yAngle, wantedHeading, ref velocity.x, snapLag);
			currentDistance = Mathf.SmoothDamp(currentDistance, distance, ref velocity.z, snapLag);
			Vector3 newPosition = targetCenter;
			newPosition += Quaternion.Euler(0, yAngle, 0) * Vector3.back * currentDistance;
			newPosition.y = Mathf.SmoothDamp(position.y, targetCenter.y + height, ref velocity.y, smoothLag, maxSpeed);
			newPosition = AdjustLineOfSight(newPosition, targetCenter);
			transform.position = newPosition;
			if (AngleDistance(yAngle, wantedHeading) < 3f)
			{
				isSnapping = false;
				velocity = Vector3.zero;
			}
		}
	}

	public virtual Vector3 AdjustLineOfSight(Vector3 newPosition, Vector3 target)
	{
		Vector3 result;
		if (carexploded == false)
		{
			RaycastHit hit;
			// A hit between target and camera moves the camera to the hit point, so the hit
			// geometry does not sit between them. When carexploded is set, the zero vector is
			// returned.
			if (Physics.Linecast(target, newPosition, out hit, lineOfSightMask.value))
			{
				velocity = Vector3.zero;
				result = hit.point;
			}
			else
			{
				result = newPosition;
			}
		}
		else
		{
			result = default(Vector3);
		}
		return result;
	}

	public virtual void ApplyPositionDamping(Vector3 targetCenter)
	{
		if (carexploded == false)
		{
			Vector3 position = transform.position;
			// Flattening the offset keeps the camera's current bearing around the target and sets
			// only its horizontal range to distance. If the camera is directly above the target,
			// the normalized offset is zero and the x,z goal becomes the target center.
			Vector3 offset = position - targetCenter;
			offset.y = 0;
			Vector3 targetPos = offset.normalized * distance + targetCenter;
			Vector3 newPosition = default(Vector3);
			newPosition.x = Mathf.SmoothDamp(position.x, targetPos.x, ref velocity.x, smoothLag, maxSpeed);
			newPosition.z = Mathf.SmoothDamp(position.z, targetPos.z, ref velocity.z, smoothLag, maxSpeed);
			newPosition.y = Mathf.SmoothDamp(position.y, targetCenter.y, ref velocity.y, smoothLag, maxSpeed);
			newPosition = AdjustLineOfSight(newPosition, targetCenter);
			transform.position = newPosition;
		}
	}

	public virtual void SetUpRotation(Vector3 centerPos, Vector3 headPos)
	{
		if (carexploded == false)
		{
			// The base rotation looks along the target's right axis. LookRotation(forward*distance
			// + down*height) then pitches it down by atan(height/distance), about 14 degrees with
			// the defaults 1 and 4.
			Quaternion val = Quaternion.LookRotation(target.TransformDirection(Vector3.right));
			Vector3 offsetToCenter = Vector3.forward * distance + Vector3.down * height;
			transform.rotation = val * Quaternion.LookRotation(offsetToCenter);
			Ray centerRay = GetComponent<Camera>().ViewportPointToRay(new Vector3(0.5f, 0.5f, 1));
			Ray topRay = GetComponent<Camera>().ViewportPointToRay(new Vector3(0.5f, clampHeadPositionScreenSpace, 1));
			Vector3 centerRayPos = centerRay.GetPoint(distance);
			Vector3 topRayPos = topRay.GetPoint(distance);
			float centerToTopAngle = Vector3.Angle(centerRay.direction, topRay.direction);
			// Converts the screen gap between the view center and the clamp height (0.75 of the
			// viewport) into degrees per world unit at distance. It then measures how far the
			// target center sits below the center ray in those degrees.
			float heightToAngle = centerToTopAngle / (centerRayPos.y - topRayPos.y);
			float extraLookAngle = heightToAngle * (centerRayPos.y - centerPos.y);
			steercamera = Input.acceleration.y * 5;
			// When the target is inside the clamp band, no pitch is added and the device's y tilt
			// rolls the view by acceleration.y*5 degrees. tilt becomes 1 for any nonzero reading,
			// so roll is applied whenever acceleration.y is not exactly 0. Otherwise the view
			// rotates about its x axis by the excess angle.
			if (extraLookAngle < centerToTopAngle)
			{
				extraLookAngle = 0;
				float tilt = Input.acceleration.y;
				if (tilt != 0)
				{
					tilt = carexploded == false ? 1 : 0;
				}
				if (Mathf.Abs(tilt) > 0.01f)
				{
					transform.rotation *= Quaternion.Euler(0, 0, steercamera);
				}
			}
			else
			{
				extraLookAngle -= centerToTopAngle;
				transform.rotation *= Quaternion.Euler(-extraLookAngle, 0, 0);
			}
		}
		else
		{
			distance = 5f;
			height = 2f;
			transform.RotateAround(target.position, Vector3.up, 20 * Time.deltaTime);
		}
	}

	public virtual float AngleDistance(float a, float b)
	{
		// Wraps both angles into 0–360 before taking the absolute difference; for example, 370 and
		// 20 become 10 and 20, giving 10.
		a = Mathf.Repeat(a, 360);
		b = Mathf.Repeat(b, 360);
		return Mathf.Abs(b - a);
	}

	public virtual IEnumerator rotate()
	{
		transform.LookAt(target.position);
		yield return new WaitForSeconds(1);
		// Waits a second, then stops following and shows game over. After 10 more seconds it
		// reveals menu and restart, which Update honours only now that carexploded is set.
		carexploded = true;
		Time.timeScale = 1f;
		gameover.enabled = true;
		gameover.gameObject.SendMessage("FadeIn");
		yield return new WaitForSeconds(10);
		menu.enabled = true;
		restart.enabled = true;
		menu.gameObject.SendMessage("FadeIn");
		restart.gameObject.SendMessage("FadeIn");
	}

	public virtual IEnumerator TotalDamage(int val)
	{
		transform.LookAt(target.position);
		yield return new WaitForSeconds(1);
		carexploded = true;
		Time.timeScale = 1f;
		totaldamage.enabled = true;
		totaldamage.gameObject.SendMessage("FadeIn");
		myvalueconverted = val;
		print("myvalueconverted = " + myvalueconverted);
		// Ratings 1–3 pick frames 0–2. Any other value keeps the current star texture but is still
		// shown and saved.
		if (myvalueconverted == 1)
		{
			stars.texture = frames[0];
		}
		else if (myvalueconverted == 2)
		{
			stars.texture = frames[1];
		}
		else if (myvalueconverted == 3)
		{
			stars.texture = frames[2];
		}
		stars.enabled = true;
		GetComponent<AudioSource>().PlayOneShot(starssnd);
		// The scene name picks the save key; for example, Scene05 stores under
		// CaliforniaLevel2Stars. Scenes outside Scene01–Scene12 save nothing.
		if (Application.loadedLevelName == "Scene01")
		{
			PlayerPrefs.SetInt("FloridaLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene02")
		{
			PlayerPrefs.SetInt("FloridaLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene03")
		{
			PlayerPrefs.SetInt("FloridaLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene04")
		{
			PlayerPrefs.SetInt("CaliforniaLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene05")
		{
			PlayerPrefs.SetInt("CaliforniaLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene06")
		{
			PlayerPrefs.SetInt("CaliforniaLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene07")
		{
			PlayerPrefs.SetInt("TexasLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene08")
		{
			PlayerPrefs.SetInt("TexasLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene09")
		{
			PlayerPrefs.SetInt("TexasLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene10")
		{
			PlayerPrefs.SetInt("ColoradoLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene11")
		{
			PlayerPrefs.SetInt("ColoradoLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene12")
		{
			PlayerPrefs.SetInt("ColoradoLevel3Stars", myvalueconverted);
		}
		yield return new WaitForSeconds(10);
		Application.LoadLevel("Sellect2");
	}

	public virtual void LookAtMe()
	{
		// Stops following at once without any game-over UI, and LateUpdate then orbits the target.
		carexploded = true;
		transform.LookAt(target.position);
	}

	public virtual void Main()
	{
	}

	public SpringFollowCamera()
	{
	}
}
