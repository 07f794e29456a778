/*
 * Pulses the alpha of this object's GUITexture between 0 and 0.5, but only after FadeIn has been
 * called. FadeIn sets startoperation, and nothing in this class clears it, so once started the
 * pulse repeats for the life of the component. fade flips fadein at each end and resets the shared
 * timeLeft countdown.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GUIControlInOutDemand : MonoBehaviour
{
    private float fadeDuration = 0.5f;
    private float initialDelay = 2f;
    private float timeLeft = 0.5f;
    private bool fadein;
    private bool startoperation;
    public virtual void Awake()
    {
        timeLeft = fadeDuration;
        fadein = true;
    }

    public virtual void Update()
    {
        // Until FadeIn runs, fade is never called and the texture keeps whatever alpha it had.
        if (startoperation)
        {
            if (fadein) this.fade(true); else this.fade(false);
        }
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
                fadein = false;
            }
        }
        else if (this.GetComponent<GUITexture>().color.a > 0)
        {
            timeLeft -= Time.deltaTime;
            alpha = timeLeft / fadeDuration;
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

    /// <summary>
    /// A plain method, not a coroutine, so it can be called directly; calling it again has no
    /// further effect.
    /// </summary>
    public virtual void FadeIn()
    {
        startoperation = true;
    }
}
