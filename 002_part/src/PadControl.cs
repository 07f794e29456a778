/*
 * Recycles jump pads as the player climbs. Once the player's Target() is more than 6 units above
 * this pad, it spawns NewPad a little above the JumpPad-tagged object farthest from it in y, then
 * destroys itself. The new pad's x is pushed toward or across the centre by a random amount that
 * grows with its distance from 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PadControl : MonoBehaviour
{
    private PuppyControlScene01 player;
    private Vector3 newpos;
    private float dis;
    private Vector3 PadPos;
    private Transform myTransform;
    public GameObject NewPad;
    public virtual void Start()
    {
        myTransform = this.transform;
        player = (PuppyControlScene01)FindObjectOfType(typeof(PuppyControlScene01));
    }

    public virtual void Update()
    {
        dis = player.Target().y - this.transform.position.y;
        if (dis > 6)
        {
            PadPos = FindFarthest().transform.position;
            PadPos.y += UnityEngine.Random.Range(1.5f, 3f);
            // Example: a farthest pad at x 2.5 loses 3 to 4, so the new pad lands between -1.5 and
            // -0.5; a pad at exactly x 0 matches no branch and keeps its x.
            if (PadPos.x > 0 && PadPos.x <= 1) PadPos.x += UnityEngine.Random.Range(1f, 2f);
            else if (PadPos.x > 1 && PadPos.x <= 2) PadPos.x -= UnityEngine.Random.Range(2f, 3f);
            else if (PadPos.x > 2 && PadPos.x <= 3) PadPos.x -= UnityEngine.Random.Range(3f, 4f);
            else if (PadPos.x > 3) PadPos.x -= UnityEngine.Random.Range(4f, 5f);
            else if (PadPos.x < 0 && PadPos.x >= -1) PadPos.x -= UnityEngine.Random.Range(1f, 2f);
            else if (PadPos.x < -1 && PadPos.x >= -2) PadPos.x += UnityEngine.Random.Range(2f, 3f);
            else if (PadPos.x < -2 && PadPos.x >= -3) PadPos.x += UnityEngine.Random.Range(3f, 4f);
            else if (PadPos.x < -3) PadPos.x += UnityEngine.Random.Range(4f, 5f);
            Instantiate(NewPad, PadPos, NewPad.transform.rotation);
            Destroy(this.gameObject);
        }
    }

    public virtual GameObject FindFarthest()
    {
        GameObject[] pads = GameObject.FindGameObjectsWithTag("JumpPad");
        float largestDistance = 0;
        GameObject returnOb = null;
        foreach (GameObject pad in pads)
        {
            // Distance is absolute, so the farthest pad may lie above or below; the method returns
            // null when no tagged object differs in y from this pad.
            float distance = Mathf.Abs(pad.transform.position.y - myTransform.position.y);
            if (distance > largestDistance)
            {
                returnOb = pad;
                largestDistance = distance;
            }
        }
        return returnOb;
    }
}
