using System;
using UnityEngine;

/// <summary>
/// Same pulse as the in/out fader, but nothing is drawn until FadeIn sets startoperation. Nothing
/// in this class clears that flag.
/// </summary>
[System.Serializable]
public class GUIControlInOutDemand : MonoBehaviour
{
    private float fadeDuration = 0.500000F;
    private float initialDelay = 2.00000F;
    private float timeLeft = 0.500000F;
    private bool fadein;
    private bool startoperation;
    public virtual void Awake()
    {
        timeLeft = fadeDuration;
        fadein = true;
    }

    public virtual void Update()
    {
        var isTrue = true;
        if (startoperation)
        {
            if (fadein == isTrue) this.fade(true); else this.fade(false);
        }
    }

    public virtual void fade(bool direction)
    {
        float alpha = 0F;
        if (direction)
        {
            if (!(this.GetComponent<GUITexture>().color.a >= 0.5f))
            {
                timeLeft -= UnityEngine.Time.deltaTime;
                alpha = timeLeft / fadeDuration;
                var newcol = 0.5f - alpha / 2;
                var col = this.GetComponent<GUITexture>().color;
                float assignedAlpha;
                col.a = assignedAlpha = newcol;
                UnityEngine.Color assignedColor;
                this.GetComponent<GUITexture>().color = assignedColor = col;
            }
            else
            {
                timeLeft = fadeDuration;
                // Switches to fading out once the texture alpha reaches 0.5.
                fadein = false;
            }
        }
        else if (!(this.GetComponent<GUITexture>().color.a <= 0))
        {
            timeLeft -= UnityEngine.Time.deltaTime;
            alpha = timeLeft / fadeDuration;
            var newcol = alpha / 2;
            var col = this.GetComponent<GUITexture>().color;
            float assignedAlpha;
            col.a = assignedAlpha = newcol;
            UnityEngine.Color assignedColor;
            this.GetComponent<GUITexture>().color = assignedColor = col;
        }
        else
        {
            timeLeft = fadeDuration;
            // At zero alpha the timer resets and the fade turns back to fading in, so the pulse
            // continues indefinitely.
            fadein = true;
        }
    }

    public virtual void FadeIn()
    {
        startoperation = true;
    }
}
