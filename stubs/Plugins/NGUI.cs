// Stand-in for the NGUI user-interface plug-in: the widgets' values the game sets and reads; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public float fillAmount = 1;
    public Color color = Color.white;
}

public class UIProgressBar : MonoBehaviour
{
    public float value;
}

/// <summary>Turns the camera as the mouse moves; the game only switches it on and off.</summary>
public class PanWithMouse : MonoBehaviour { }

/// <summary>Dragging the widget moves its target by the drag (NGUI sends OnDrag with the move in pixels).</summary>
public class UIDragObject : MonoBehaviour
{
    public Transform target;
    /// <summary>World units the target moves for one pixel of drag.</summary>
    public float pixelSize = 0.01f;

    protected virtual void OnDrag(Vector2 delta)
    {
        if (target != null) target.position += new Vector3(delta.x, delta.y, 0) * pixelSize;
    }
}

public static class NGUITools
{
    /// <summary>Activates or deactivates the object; activating also activates all its children, as NGUI does.</summary>
    public static void SetActive(GameObject go, bool state)
    {
        if (go == null) return;
        if (state) foreach (Transform child in go.transform) SetActive(child.gameObject, true);
        go.SetActive(state);
    }
}
