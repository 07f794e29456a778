// Stand-in for the CaptureAndSave screenshot plug-in: nothing is rendered, so it writes a blank image file
// to the temporary folder and reports success through its listener's event.
using System;
using System.IO;
using UnityEngine;

public static class CaptureAndSaveEventListener
{
    public static event Action<string> onError;
    public static event Action<string> onSuccess;
    internal static void Success(string path) { if (onSuccess != null) onSuccess(path); }
    internal static void Error(string error) { if (onError != null) onError(error); }
}

public class CaptureAndSave : MonoBehaviour
{
    // A 1x1 PNG: one yellow pixel at half opacity.
    static readonly byte[] blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

    public void CaptureAndSaveToAlbum()
    {
        string path = Path.Combine(Path.GetTempPath(), "Screenshot_" + DateTime.Now.Ticks + ".png");
        try { File.WriteAllBytes(path, blank); }
        catch (IOException e) { CaptureAndSaveEventListener.Error(e.Message); return; }
        Debug.Log("[screenshot] saved " + path);
        CaptureAndSaveEventListener.Success(path);
    }
}
