/*
 * Spins this object about its local up axis at 30 degrees per second; NewPosition snaps it to a
 * fixed rotation.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenuTruckRotate : MonoBehaviour
{
    public virtual void Update()
    {
        this.transform.Rotate(Vector3.up, 30 * Time.deltaTime);
    }

    public virtual void NewPosition()
    {
        this.transform.rotation = new Quaternion(0, 0, 270, 0);
    }
}
