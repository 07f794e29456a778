using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as a user would and keeps what the game logged.</summary>
public static class Play
{
    public static string Log = "";

    public static void Start(string part, string scene)
    {
        Log = "";
        UnityEngine.Random.InitState(1);
        Host.Start(part, scene, null);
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
}
