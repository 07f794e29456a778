/*
 * Plays Scene01 under both parts, "001" and "002", through the Play helpers. Each test starts a
 * fresh player and advances time with wait commands, often placing the puppy by writing its
 * transform directly. It then checks positions, label text, saved PlayerPrefs or what Play.Log
 * captured from the console. The local Shown differs from Play.Shown so that legacy GUIText labels
 * count by their enabled flag.
 */
using UnityEngine;
using Xunit;

public class Scene01Tests
{
    /// <summary>
    /// An object carrying a GUIText counts as shown when the text is enabled; any other object
    /// counts by activeInHierarchy, which is also false when a parent is inactive.
    /// </summary>
    static bool Shown(string name)
    {
        GameObject go = Play.Object(name);
        return go.GetComponent<GUIText>() != null ? go.GetComponent<GUIText>().enabled : go.activeInHierarchy;
    }

    static Transform Puppy { get { return Play.Object("Puppy").transform; } }

    [Theory, InlineData("001"), InlineData("002")]
    public void PuppyBouncesSteersWrapsAndThePadsAndPalmsMoveUpAheadOfIt(string part)
    {
        Play.Start(part, "Scene01");
        float low = Puppy.position.y;
        // Twenty steps of 0.02 s cover 0.4 s, keeping the lowest height reached so the bounce
        // check below can measure from the pad.
        for (int i = 0; i < 20; i++) { Play.Run("wait 0.02"); low = Mathf.Min(low, Puppy.position.y); }
        Assert.Contains("PlayOneShot airbornsound", Play.Log);
        Assert.True(Puppy.position.y > low + 3, "bounced more than 3 units off the pad");
        Play.Run(part == "001" ? "tilt 0.5 0 0" : "tilt 0 -0.5 0", "wait 0.1");
        Assert.True(Puppy.position.x > 0.5f, "tilt steers right");
        Play.Run("tilt 0 0 0", "wait 1");
        float x = Puppy.position.x;
        Play.Run("wait 0.5");
        Assert.True(Mathf.Abs(Puppy.position.x - x) < 0.5f, "level again, the bounces keep no sideways speed");
        // Placed just past the right edge at x 4.9, one step later the puppy must reappear at x
        // -4.8 on the left, Pad1 must be gone and a NewPad clone must stand at y 9 or higher.
        Puppy.position = new Vector3(4.9f, 8.5f, 3);
        Play.Run("wait 0.02");
        Assert.Equal(-4.8f, Puppy.position.x);
        Assert.Null(Play.Object("Pad1"));
        Assert.True(Play.Object("NewPad(Clone)").transform.position.y >= 9, "respawned above the top pad");
        // Lifted to y 22, one step later Palm1 must sit at 42 and Palm2 at 21.
        Puppy.position = new Vector3(0, 22, 3);
        Play.Run("wait 0.02");
        Assert.Equal(42, Play.Object("Palm1").transform.position.y);
        Assert.Equal(21, Play.Object("Palm2").transform.position.y);
        Play.Run("wait 0.5");
        Assert.True(Play.Object("camera1").transform.position.y > 5, "camera follows up");
        Assert.StartsWith("0:", Play.Text("curtime"));
        Assert.EndsWith("/M", Play.Text("carsleftgui"));
    }

    [Theory, InlineData("001", "$1"), InlineData("002", "$5")]
    public void PassingThroughACoinAddsItsValueAndRemovesIt(string part, string cash)
    {
        Play.Start(part, "Scene01");
        Play.Run("wait 0.1");
        Puppy.position = new Vector3(3, 1, 3);
        Play.Run("wait 0.04");
        Assert.Null(Play.Object("Coin1"));
        Assert.Equal(cash, Play.Text("CashGUI"));
    }

    [Theory, InlineData("001"), InlineData("002")]
    public void WithNoPadTheRunEndsShowsTheResultsAndSavesTheCoins(string part)
    {
        // MyCoins starts at 10, so the saved total must equal 10 plus the bonus label's number
        // read after its leading character.
        Play.Start(part, "Scene01", "MyCoins", 10);
        Play.Run("wait 0.1");
        // At y -30 there is no pad below; the death sound must be logged within 3.2 s while the
        // bonus label is still hidden, and the results show 4 s after that.
        Puppy.position = new Vector3(-3.5f, -30, 3);
        string log = Play.Run("wait 3.2");
        Assert.Contains("PlayOneShot PuppyDieSound", log);
        Assert.False(Shown("bonus"));
        Play.Run("wait 4");
        Assert.True(Shown("bonus"));
        Assert.True(Shown("totaltime"));
        Assert.Equal(10 + int.Parse(Play.Text("bonus").Substring(1)), PlayerPrefs.GetInt("MyCoins"));
        if (part == "001")
        {
            Assert.Equal(1, PlayerPrefs.GetInt("CouchJumpLevel1Stars"));
            Play.Run("call PuppyControlScene01CSharp.loadmenu", "wait 0.02");
        }
        else
        {
            // The results' menu button is dead until it shows.
            Play.Run("tap menu", "wait 0.6");
            Assert.Equal("Scene01", Application.loadedLevelName);
            Play.Run("wait 6", "tap menu", "wait 0.6");
        }
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
