/*
 * Loading animation that steps mytexture through the first four entries of frames, one frame every
 * 0.1 seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenuLoadingJeep : MonoBehaviour
{
    public Texture2D[] frames;
    private float fireRate = 0.1f;
    private float nextFire = 0.0F;
    private int n;
    public GUITexture mytexture;
    public virtual void Update()
    {
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            mytexture.texture = frames[n];
            n++;
            // Wraps after index 3, so frames needs at least four entries.
            if (n > 3) n = 0;
        }
    }
}
