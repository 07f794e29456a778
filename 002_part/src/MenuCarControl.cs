/*
 * Bobs this object up and down in world space, between 0.1 above and 0.1 below a base height 1.1
 * under its starting y. Motion waits 1.5 seconds after Awake, or after NewPosition, until
 * StartPosition sets the bounds. The base height is taken once in Awake, so NewPosition only
 * pauses and resumes within the same range.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MenuCarControl : MonoBehaviour
{
    private bool forward = true;
    private float speed2;
    private float start;
    private float end;
    private bool havestartpos;
    private float originalpos;
    public virtual void Awake()
    {
        speed2 = 0.5f;
        originalpos = this.transform.position.y - 1.1f;
        StartCoroutine(StartPosition());
    }

    public virtual void Update()
    {
        if (havestartpos)
        {
            if (forward)
            {
                if (this.transform.position.y > end)
                {
                    // Speed is deltaTime / 2 * 0.5, i.e. 0.25 units per second; from a start at y
                    // 5 the bounds are 3.8 and 4.0, so the object first drifts down for about 4.8
                    // seconds before it starts to oscillate.
                    this.transform.Translate(Vector3.up * Time.deltaTime / 2 * speed2 * -1, Space.World);
                }
                else
                {
                    forward = false;
                }
            }
            if (!forward)
            {
                if (this.transform.position.y < start)
                {
                    this.transform.Translate(Vector3.up * Time.deltaTime / 2 * speed2 * 1, Space.World);
                }
                else
                {
                    forward = true;
                }
            }
        }
    }

    public virtual void NewPosition()
    {
        havestartpos = false;
        StartCoroutine(StartPosition());
    }

    public virtual System.Collections.IEnumerator StartPosition()
    {
        yield return new WaitForSeconds(1.5f);
        start = originalpos + 0.1f;
        end = originalpos - 0.1f;
        havestartpos = true;
    }
}
