using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as a user would and keeps what the game logged.</summary>
public static class Play
{
    public static string Log = "";

    /// <summary>A fresh player on the scene; the PlayerPrefs given (key, value, ...) are saved before it loads.</summary>
    public static void Start(string part, string scene, params object[] prefs)
    {
        Log = "";
        UnityEngine.Random.InitState(1);
        Host.Start(part, prefs.Length == 0 ? scene : "None", null);
        if (prefs.Length == 0) return;
        for (int i = 0; i < prefs.Length; i += 2)
            if (prefs[i + 1] is float) PlayerPrefs.SetFloat((string)prefs[i], (float)prefs[i + 1]); else PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
        PlayerLoop.LoadScene(scene);
        Run("wait 0.02");
    }

    public static string Run(params string[] commands)
    {
        TextWriter old = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { foreach (string c in commands) Host.Run(c); }
        finally { Console.SetOut(old); }
        Log += log;
        return log.ToString();
    }

    public static GameObject Object(string name) { return Host.Find(name); }

    public static bool Shown(string name) { return Object(name).activeSelf; }

    public static float Bar(string name) { return Object(name).GetComponent<UIProgressBar>().value; }

    /// <summary>The text a label shows, NGUI's or the legacy GUI's.</summary>
    public static string Text(string name)
    {
        GameObject go = Object(name);
        return go.GetComponent<UILabel>() != null ? go.GetComponent<UILabel>().text : go.GetComponent<GUIText>().text;
    }
}
