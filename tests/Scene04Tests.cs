/*
 * Checks the Scene04 runner for both parts: the puppy advances along x by itself, floors move
 * ahead of it, the camera trails it and obstacles spawn ahead as the logged howhard count grows.
 * Jump and duck come from swipes in part 001 and from held touch areas in part 002. A duck is
 * tested by passing under an Obstecle3 copy placed in the path, and the last tests end the run at
 * the wall to check results, saved coins and the way back to the menu.
 */
using UnityEngine;
using Xunit;

public class Scene04Tests
{
    static Transform Puppy { get { return Play.Object("Puppy").transform; } }

    /// <summary>
    /// The floor step is where Floor1 has moved by 3.4 s: 60 in part 001, 40 in part 002.
    /// </summary>
    [Theory, InlineData("001", 60), InlineData("002", 40)]
    public void PuppyRunsFloorsJumpAheadTheCameraFollowsAndObstaclesSpawnAhead(string part, float floorStep)
    {
        Play.Start(part, "Scene04");
        Play.Run("wait 3.4");
        // About 3.4 s of running brings the puppy to between 19.5 and 21 on x, while Floor2 is
        // still at 20.
        Assert.InRange(Puppy.position.x, 19.5f, 21);
        Assert.Equal(floorStep, Play.Object("Floor1").transform.position.x);
        Assert.Equal(0, Play.Object("Floor2").transform.position.x - 20);
        Assert.InRange(Play.Object("camera1").transform.position.x - Puppy.position.x, 1.5f, 3);
        // The first spawn appears in the log as howhard = 1 between 3.4 s and 5.1 s into the run,
        // and it must lie 9 to 20 units ahead of the puppy.
        Assert.Contains("howhard = 1", Play.Run("wait 1.7"));
        GameObject obstacle = System.Array.Find(PlayerLoop.AllObjects(), g => g.name.StartsWith("Obstecle"));
        Assert.InRange(obstacle.transform.position.x - Puppy.position.x, 9, 20);
    }

    [Fact]
    public void Runner001SwipeRightJumpsAndSwipeUpDucksForASecond()
    {
        Play.Start("001", "Scene04");
        Play.Run("wait 0.5");
        float ground = Puppy.position.y;
        Play.Run("swipe right", "wait 0.1");
        Assert.True(Puppy.position.y > ground + 0.5f, "jumped");
        Play.Run("wait 1.5");
        Assert.Contains("Play dock", Play.Run("swipe up"));
        float x = Puppy.position.x;
        Play.Run("wait 0.5");
        // While ducked the puppy covers about 2.5 units in 0.5 s, roughly 5 per second; a second
        // later it is back to about 6 per second.
        Assert.InRange(Puppy.position.x - x, 2.4f, 2.6f);
        Play.Run("wait 1");
        x = Puppy.position.x;
        Play.Run("wait 1");
        Assert.InRange(Puppy.position.x - x, 5.8f, 6.2f);
    }

    [Fact]
    public void Runner002JumpAreaJumpsAndDockAreaDucks()
    {
        Play.Start("002", "Scene04");
        Play.Run("wait 0.5");
        float ground = Puppy.position.y;
        Play.Run("hold jumparea 0.2");
        Assert.True(Puppy.position.y > ground + 0.2f, "jumped");
        Assert.Contains("Play dock", Play.Run("wait 1", "hold dockarea 0.2"));
    }

    [Theory, InlineData("001", "swipe up"), InlineData("002", "hold dockarea 1")]
    public void ADuckPassesUnderTheRaisedObstacleThatAStandingRunHits(string part, string duck)
    {
        Play.Start(part, "Scene04");
        Play.Run("wait 0.5");
        // The copy goes 2.5 units ahead at y -4.5, a height the ducking run must pass under and
        // the standing run must strike.
        Vector3 ahead = new Vector3(Puppy.position.x + 2.5f, -4.5f, 0.2f);
        Object.Instantiate(Play.Object("Obstecle3"), ahead, Quaternion.identity);
        Assert.DoesNotContain("WallHit", Play.Run(duck, "wait 0.9"));
        Assert.True(Puppy.position.x > ahead.x + 1, "passed under it");
        // A second copy, met without ducking, must log WallHit within a second.
        Object.Instantiate(Play.Object("Obstecle3"), new Vector3(Puppy.position.x + 2.5f, -4.5f, 0.2f), Quaternion.identity);
        Assert.Contains("WallHit", Play.Run("wait 1"));
    }

    [Fact]
    public void ASetOnASceneObjectHoldsNothingAndTheRestartedRunMoves()
    {
        Play.Start("002", "Scene04");
        // The wall moved to x 400 is still there two seconds later, and the restarted run must
        // still advance about 6 units per second.
        Play.Run("set Wall.Transform.position 400,-4.5,0", "wait 2");
        Assert.Equal(400, Play.Object("Wall").transform.position.x);
        Play.Run("tap restart", "wait 1");
        float x = Puppy.position.x;
        Play.Run("wait 1");
        Assert.InRange(Puppy.position.x - x, 5.8f, 6.2f);
    }

    [Theory, InlineData("001", "$1"), InlineData("002", "$5")]
    public void CoinsAddUpAndTheWallEndsTheRunWithResultsAndSavedCoins(string part, string cash)
    {
        Play.Start(part, "Scene04");
        Play.Run("wait 1.6");
        Assert.Equal(cash, Play.Text("CashGUI"));
        // Jumping the puppy to x 97 runs it into the wall within half a second; part 001 shows
        // game over by activating the object, part 002 by enabling its GUITexture.
        Puppy.position = new Vector3(97, Puppy.position.y, 0);
        Assert.Contains("PlayOneShot WallHit", Play.Run("wait 0.5"));
        Assert.True(part == "001" ? Play.Object("gameover").activeSelf : Play.Object("gameover").GetComponent<GUITexture>().enabled);
        Play.Run("wait 5");
        // Saved coins must equal the collected cash plus the bonus, each read after its leading
        // sign.
        Assert.Equal(int.Parse(cash.Substring(1)) + int.Parse(Play.Text("bonus").Substring(1)), PlayerPrefs.GetInt("MyCoins"));
        if (part == "001")
        {
            Assert.Equal("Level2-1Star", Play.Object("stars").GetComponent<UISprite>().spriteName);
            // Part 001 returns through the camera script's loadmenu, which first shows the loading
            // text; part 002 taps the menu button a second later.
            Play.Run("call CameraControlScene04CSharp.loadmenu");
            Assert.Equal("Yupeeee going to the park!", Play.Text("LoadingLabel"));
        }
        else Play.Run("wait 1", "tap menu");
        Play.Run("wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
