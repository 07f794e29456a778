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
