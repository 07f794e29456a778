/*
 * Fades the GUITexture on this object up to half opacity on request. Awake disables the component
 * so Update stays idle until the FadeIn coroutine enables it and sets fadein for two seconds,
 * during which Update drives fade(true). timeLeft is a countdown shared by both directions and is
 * reset to fadeDuration whenever a direction finishes. This class never calls fade(false) itself.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GUIControl : MonoBehaviour
{
    private float fadeDuration = 0.5f;
    private float initialDelay = 2f;
    private float timeLeft = 0.5f;
    private bool fadein;
    public virtual void Awake()
    {
        timeLeft = fadeDuration;
        this.enabled = false;
    }

    public virtual void Update()
    {
        if (fadein) this.fade(true);
    }

    public virtual System.Collections.IEnumerator FadeIn()
    {
        fadein = true;
        this.enabled = true;
        yield return new WaitForSeconds(2);
        fadein = false;
    }

    public virtual void fade(bool direction)
    {
        float alpha = 0F;
        if (direction)
        {
            if (this.GetComponent<GUITexture>().color.a < 0.5f)
            {
                timeLeft -= Time.deltaTime;
                // timeLeft runs from 0.5 down to 0, so alpha goes from 1 to 0 and the texture
                // alpha from 0 to 0.5; at timeLeft 0.25, alpha is 0.5 and the new alpha is 0.25.
                alpha = timeLeft / fadeDuration;
                var newcol = 0.5f - alpha / 2;
                var col = this.GetComponent<GUITexture>().color;
                col.a = newcol;
                this.GetComponent<GUITexture>().color = col;
            }
            else
            {
                timeLeft = fadeDuration;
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
            this.enabled = false;
        }
    }
}
