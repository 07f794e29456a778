/*
 * Leapfrogs this object upward: whenever the player's Target() is more than 21 units above it, it
 * jumps to a stored height 42 units higher and stores the next one. Example: at y 10 it moves to
 * 52 once the target passes 31, then to 94 once it passes 73.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PalmControlScene01 : MonoBehaviour
{
    private PuppyControlScene01 player;
    private Vector3 newpos;
    private float dis;
    private Transform myTransform;
    public virtual void Start()
    {
        myTransform = this.transform;
        player = (PuppyControlScene01)FindObjectOfType(typeof(PuppyControlScene01));
        newpos = myTransform.position;
        newpos.y += 42;
    }

    public virtual void Update()
    {
        dis = player.Target().y - this.transform.position.y;
        if (dis > 21)
        {
            Vector3 pos = myTransform.position;
            pos.y = newpos.y;
            myTransform.position = pos;
            newpos = myTransform.position;
            newpos.y += 42;
        }
    }
}
