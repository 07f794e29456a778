/*
 * Checks the Scene07 runner for both parts, where the puppy runs along x and the tilt's z
 * component steers it across z: a tilt of 0 0 -0.7 holds z steady, -1 pushes it to the positive
 * clamp and -0.4 to the negative one. Tests hold a tilt to keep a lane, remove or meet obstacles
 * whose names start with Obstecle, and count spawns through the logged howhard value.
 */
using UnityEngine;
using Xunit;

public class Scene07Tests
{
    static Transform Puppy { get { return Play.Object("Puppy").transform; } }

    // Puts the puppy just before the first obstacle spawned (5 s into the run), in its lane.
    static void RunIntoAnObstacle()
    {
        // Takes the first object named Obstecle..., then sets the puppy 1.5 units short of it in
        // its z lane, keeping the puppy's current height.
        Transform obstacle = System.Array.Find(PlayerLoop.AllObjects(), g => g.name.StartsWith("Obstecle")).transform;
        Puppy.position = new Vector3(obstacle.position.x - 1.5f, Puppy.position.y, obstacle.position.z);
    }

    [Theory, InlineData("001", 3.5f), InlineData("002", 4f)]
    public void PuppyRunsAtSpeedTiltsWithinTheClampAndFloorsAndCameraKeepUp(string part, float clamp)
    {
        Play.Start(part, "Scene07");
        Play.Run("tilt 0 0 -0.7", "wait 1");
        float x = Puppy.position.x, z = Puppy.position.z;
        Play.Run("wait 1");
        // At tilt -0.7 the puppy gains about 7 units of x per second while z stays put to two
        // decimals.
        Assert.InRange(Puppy.position.x - x, 6.8f, 7.2f);
        Assert.Equal(z, Puppy.position.z, 2);
        Play.Run("tilt 0 0 -1", "wait 0.5");
        // Tilt -1 drives z to the clamp, 3.5 in part 001 or 4 in part 002, and tilt -0.4 drives it
        // to the negative clamp.
        Assert.Equal(clamp, Puppy.position.z);
        Play.Run("tilt 0 0 -0.4", "wait 1");
        Assert.Equal(-clamp, Puppy.position.z);
        Assert.Contains("howhard = 1", Play.Run("tilt 0 0 -0.7", "wait 2.1"));
        // By about 5.1 s the first spawn is logged, Floor1 has moved to 60 and the camera leads
        // the puppy by 3.5 to 4.1.
        Assert.Equal(60, Play.Object("Floor1").transform.position.x);
        Assert.InRange(Play.Object("camera1").transform.position.x - Puppy.position.x, 3.5f, 4.1f);
        Assert.Contains(PlayerLoop.AllObjects(), g => g.name.StartsWith("Obstecle") && g.transform.position.x > Puppy.position.x);
    }

    static string RunClearOfLines()
    {
        // Every Obstecle54 object is destroyed before each one-second wait, so the held lane stays
        // clear; the wait's console output is returned so spawns can be counted.
        foreach (GameObject g in PlayerLoop.AllObjects()) if (g.name.StartsWith("Obstecle54")) Object.Destroy(g);
        return Play.Run("wait 1");
    }

    [Theory, InlineData("001"), InlineData("002")]
    public void ARunHeldClearOfObstaclesSpeedsUpAndSpawnsFasterAfterThirtySpawns(string part)
    {
        Play.Start(part, "Scene07");
        Play.Run("tilt 0 0 -0.4");
        // The lines of obstacles along x may come in any lane: the run is held clear of them.
        for (int s = 0; s < 70 && !Play.Log.Contains("howhard = 31\n"); s++) RunClearOfLines();
        // The loop stops once howhard = 31 is logged or after 70 rounds; by then the puppy must
        // gain about 8 units a second instead of about 7.
        float x = Puppy.position.x;
        Play.Run("wait 1");
        Assert.InRange(Puppy.position.x - x, 7.8f, 8.2f);
        // Past 30 spawns they come every 0.5 to 1 s.
        string later = "";
        for (int s = 0; s < 5; s++) later += RunClearOfLines();
        // Splitting on howhard = yields one more piece than there are spawns, so more than six
        // pieces means more than five spawns in five seconds.
        Assert.True(later.Split("howhard = ").Length > 6, "more than 5 spawns in 5 s");
        Assert.DoesNotContain("WallHit", Play.Log);
    }

    [Theory, InlineData("001", "$1"), InlineData("002", "$5")]
    public void CoinsAddUpAndAnObstacleEndsTheRunWithResultsAndSavedCoins(string part, string cash)
    {
        Play.Start(part, "Scene07");
        Play.Run("tilt 0 0 -0.7", "wait 2");
        Assert.Equal(cash, Play.Text("CashGUI"));
        Play.Run("wait 3.1");
        // At 5.1 s the first obstacle exists, so the puppy is placed in front of it and must log
        // WallHit within 0.2 s.
        RunIntoAnObstacle();
        Assert.Contains("PlayOneShot WallHit", Play.Run("wait 0.2"));
        Play.Run("wait 5");
        Assert.Equal(int.Parse(cash.Substring(1)) + int.Parse(Play.Text("bonus").Substring(1)), PlayerPrefs.GetInt("MyCoins"));
        if (part == "001")
        {
            Assert.Equal("Level3-1Star", Play.Object("stars").GetComponent<UISprite>().spriteName);
            // After one ended run AddShowCounter reads 1; a restarted run ended the same way must
            // log an interstitial with no fill and leave the counter at 0.
            Assert.Equal(1, PlayerPrefs.GetInt("AddShowCounter"));
            Play.Run("call CameraControlScene07CSharp.restartlevel", "wait 0.02", "tilt 0 0 -0.7", "wait 5.1");
            RunIntoAnObstacle();
            Assert.Contains("[ads] interstitial: no fill", Play.Run("wait 5.5"));
            Assert.Equal(0, PlayerPrefs.GetInt("AddShowCounter"));
            Play.Run("call PuppyControlScene07CSharp.loadmenu");
        }
        else Play.Run("wait 1", "tap menu");
        Play.Run("wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
