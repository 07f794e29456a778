/*
 * Pulses the alpha of this object's GUITexture between 0 and 0.5 for as long as the component
 * runs. Awake starts in the fade-in direction, and fade flips fadein at each end and resets the
 * shared timeLeft countdown, so each half of the pulse lasts about fadeDuration.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GUIControlInOut : MonoBehaviour
{
    private float fadeDuration = 0.5f;
    private float initialDelay = 2f;
    private float timeLeft = 0.5f;
    private bool fadein;
    public virtual void Awake()
    {
        timeLeft = fadeDuration;
        fadein = true;
    }

    public virtual void Update()
    {
        if (fadein) this.fade(true); else this.fade(false);
    }

    public virtual void fade(bool direction)
    {
        float alpha = 0F;
        if (direction)
        {
            if (this.GetComponent<GUITexture>().color.a < 0.5f)
            {
                timeLeft -= Time.deltaTime;
                alpha = timeLeft / fadeDuration;
                var newcol = 0.5f - alpha / 2;
                var col = this.GetComponent<GUITexture>().color;
                col.a = newcol;
                this.GetComponent<GUITexture>().color = col;
            }
            else
            {
                timeLeft = fadeDuration;
                // Half opacity reached: restart the countdown and switch Update to fading out.
                fadein = false;
            }
        }
        else if (this.GetComponent<GUITexture>().color.a > 0)
        {
            timeLeft -= Time.deltaTime;
            alpha = timeLeft / fadeDuration;
            // Mirror of the fade-in formula: as timeLeft goes from 0.5 to 0, the alpha goes from
            // 0.5 to 0.
            var newcol = alpha / 2;
            var col = this.GetComponent<GUITexture>().color;
            col.a = newcol;
            this.GetComponent<GUITexture>().color = col;
        }
        else
        {
            timeLeft = fadeDuration;
            fadein = true;
        }
    }
}
