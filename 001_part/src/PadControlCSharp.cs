using UnityEngine;

public class PadControlCSharp : MonoBehaviour {

	// A reference of player
	private PuppyControlScene01CSharp player;
	// Position & distance
	private Vector3 newpos;
	/// <summary>
	/// Vertical gap from this pad up to the player; positive once the player is above it.
	/// </summary>
	private float dis;
	// Another default variables
	private Transform myTransform;
	Vector3 PadPos ;
	// A prefab that will be instantiated
	public GameObject NewPad;
	
	void  Start (){
		myTransform = transform;
		player = FindObjectOfType (typeof (PuppyControlScene01CSharp)) as PuppyControlScene01CSharp;
	}
	
	void  Update (){
		// Count the distance
		dis = player.Target().y - transform.position.y;
		
		// If the player gets far away
		if(dis > 6){
			// Find the farthest of this pad position
			PadPos = FindFarthest().transform.position;
			// Set the vertical pos
			PadPos.y += Random.Range(1.5f,3);
			// Set the horizontal pos
			if(PadPos.x > 0 && PadPos.x <=1){
				// The x steps roughly alternate the side of zero. For example, 0.5 plus 1 to 2
				// lands between 1.5 and 2.5.
				PadPos.x += Random.Range(1f,2f);
			}else if(PadPos.x > 1 && PadPos.x <=2){
				// Past 1 the pad swings back across zero. For example, 1.5 minus 2 to 3 lands
				// between -1.5 and -0.5.
				PadPos.x -= Random.Range(2f,3f);
			}else if(PadPos.x > 2 && PadPos.x <=3){
				PadPos.x -= Random.Range(3f,4f);
			}else if(PadPos.x > 3){
				PadPos.x -= Random.Range(4f,5f);
			}else if(PadPos.x < 0 && PadPos.x >=-1){
				PadPos.x -= Random.Range(1f,2f);
			}else if(PadPos.x < -1 && PadPos.x >=-2){
				PadPos.x += Random.Range(2f,3f);
			}else if(PadPos.x < -2 && PadPos.x >=-3){
				PadPos.x += Random.Range(3f,4f);
			}else if(PadPos.x < -3){
				// A pad at exactly x = 0 matches no branch and keeps its x.
				PadPos.x += Random.Range(4f,5f);
			}
			// Create a pad gameobject
			Instantiate(NewPad,PadPos,NewPad.transform.rotation);
	        // Destroy this pad
			Destroy(this.gameObject);
		}
	}
	
	// Function for finding the farthest of this pad position
	GameObject FindFarthest(){
		// Find all gameobject that have tag for this pad gameobject
		GameObject[] gos = GameObject.FindGameObjectsWithTag("JumpPad");
		// Some variables as a storage
		float dist = 0;
		// Stays null if no pad is found, and the caller would then fail reading its transform.
		GameObject go1 = null;
		// Search for the farthest pad gameobject
		foreach (GameObject go in gos)
		{
		    // Uses the absolute vertical gap, so the result is the pad farthest from this one,
		    // normally the topmost.
		    float curDist = Mathf.Abs((go.transform.position.y - myTransform.position.y));
		    if(curDist > dist )
		    {
		        go1 = go;
		        dist = curDist;
		    }
		}
		
		return go1;
	}
}
