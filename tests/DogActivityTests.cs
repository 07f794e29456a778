/*
 * Exercises the activities of the part-001 Menu scene (fetch, tricks, walk, petting and the idle
 * behaviour) by calling DogMenuControlCSharp methods, dragging, swiping and holding at screen
 * points, then waiting. The checks use the dog's distance from the origin, progress bar values,
 * saved preferences and log lines such as crossfade names. Waits are sized to cover each
 * activity's timing, so shortening them changes what the asserts see.
 */
using UnityEngine;
using Xunit;

public class DogActivityTests
{
    /// <summary>
    /// Looks the dog up again on every read, so each assert uses its current transform.
    /// </summary>
    static Transform Dog { get { return Play.Object("Dog").transform; } }

    [Fact]
    public void FetchThrowsTheBallTheDogBringsItBackAndTheBarRises()
    {
        Play.Start("001", "Menu");
        // The 0.1 s wait comes before the activity call.
        Play.Run("wait 0.1", "call DogMenuControlCSharp.ActivityFitch");
        Assert.True(Play.Object("UIBall").activeSelf);
        // The drag throws the ball: a BallToThrow clone appears and the UI ball hides.
        Play.Run("call DogMenuControlCSharp.SetUIBallStartPos", "drag 480 100 600 300", "wait 0.02");
        Assert.NotNull(Play.Object("BallToThrow(Clone)"));
        Assert.False(Play.Object("UIBall").activeSelf);
        Play.Run("wait 3");
        // Either outcome counts, because after 3 s the dog may still be carrying the ball or may
        // already be back near the origin.
        Assert.True(Play.Object("BallInMouth").activeSelf || Dog.position.magnitude < 1, "picked up the ball");
        Play.Run("wait 3");
        Assert.InRange(Dog.position.magnitude, 0, 1);
        // One completed fetch fills half the bar, and the second throw below brings it to 1.
        Assert.Equal(0.5f, Play.Bar("FitchProgressBar"));
        // About 1.1 s after the dog returns, the UI ball is offered again for the next throw.
        Play.Run("wait 1.1");
        Assert.True(Play.Object("UIBall").activeSelf);
        Play.Run("drag UIBall 0 200", "call DogMenuControlCSharp.ThrowBall", "wait 7");
        Assert.InRange(Dog.position.magnitude, 0, 1);
        Assert.Equal(1, Play.Bar("FitchProgressBar"));
    }

    [Fact]
    public void FetchGivesUpAfterTwentySecondsAndComesHome()
    {
        Play.Start("001", "Menu");
        // A 2000-pixel drag throws the ball far enough that the dog does not bring it back.
        Play.Run("wait 0.1", "call DogMenuControlCSharp.ActivityFitch", "drag UIBall 0 2000", "call DogMenuControlCSharp.ThrowBall");
        // Together with the next line, this places the timeout log line between 19.9 and 20.1 s
        // after the throw.
        Assert.DoesNotContain("FitchTimer < Time.time", Play.Run("wait 19.9"));
        Assert.Contains("FitchTimer < Time.time", Play.Run("wait 0.2"));
        // A fetch that times out adds nothing to the bar.
        Assert.Equal(0, Play.Bar("FitchProgressBar"));
    }

    [Fact]
    public void TricksSucceedWhenEverySwipeFollowsThePromptAndFailOnAWrongOne()
    {
        Play.Start("001", "Menu");
        // The first prompt appears about 4 s after StartTricks.
        Play.Run("wait 0.1", "call DogMenuControlCSharp.ActivityTricks", "call DogMenuControlCSharp.StartTricks", "wait 4.1");
        for (int i = 0; i < 6; i++)
        {
            // Substring(6) drops the "Swipe " prefix, so a prompt of "Swipe Up" becomes the step
            // "swipe up".
            Play.Run("swipe " + Play.Text("MyTricksLabel").Substring(6).ToLowerInvariant());
            // The prompts come about 1 s apart; there is no wait after the sixth.
            if (i < 5) Play.Run("wait 1.02");
        }
        Assert.Equal("Success!", Play.Text("MyTricksLabel"));
        // A successful round of six swipes adds 0.5 to the bar.
        Assert.Equal(0.5f, Play.Bar("TricksProgressBar"));
        Play.Run("call DogMenuControlCSharp.StartTricks", "wait 4.1");
        // Always swipes against the prompt: down when asked up, and up for any other direction.
        Play.Run(Play.Text("MyTricksLabel") == "Swipe Up" ? "swipe down" : "swipe up");
        Assert.Equal("Failed!", Play.Text("MyTricksLabel"));
        // A failed round leaves the bar where the success left it.
        Assert.Equal(0.5f, Play.Bar("TricksProgressBar"));
    }

    [Fact]
    public void WalkFollowsTheTrailWithTheCameraAndFillsTheBar()
    {
        Play.Start("001", "Menu");
        Play.Run("wait 0.1", "call DogMenuControlCSharp.AcitivityWalk", "wait 3");
        // After 3 s of the walk the dog is past z 5 and the camera has moved forward past z -3.
        Assert.True(Dog.position.z > 5, "walks the trail");
        Assert.True(Play.Object("MainCamera").transform.position.z > -3, "the camera follows");
        Play.Run("wait 12");
        // After about 15 s the walk is over: the dog is within 0.2 of the origin and the bar and
        // WalkProgress are both 1.
        Assert.InRange(Dog.position.magnitude, 0, 0.2f);
        Assert.Equal(1, Play.Bar("WalkProgressBar"));
        Assert.Equal(1, PlayerPrefs.GetFloat("WalkProgress"));
    }

    [Fact]
    public void PettingTheHeadPlaysItsAnimationAndSoundUntilTheFingerLifts()
    {
        Play.Start("001", "Menu");
        Play.Run("wait 0.1");
        // Holds the screen point over the dog's head for 1.5 s.
        string log = Play.Run("hold 480 250 1.5");
        Assert.Contains("hitting: DogHead", log);
        Assert.Contains("CrossFade standontwolegs", log);
        // The panting sound is logged exactly twice during the hold, and an idle crossfade follows
        // the last one, once the finger lifts.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log, "PuppyPantingSound").Count);
        Assert.Contains("CrossFade idle", log.Substring(log.LastIndexOf("PuppyPantingSound")));
        // A different screen point, 2 s later, hits the right hand instead.
        Assert.Contains("hitting: DogRightHand", Play.Run("wait 2", "hold 510 191 0.5"));
    }

    [Fact]
    public void IdleDogDoesSomethingEveryTenSeconds()
    {
        Play.Start("001", "Menu");
        string log = Play.Run("wait 1.1");
        // Within 1.1 s of start the idle dog has picked one of these four crossfades.
        Assert.Matches("CrossFade (barking|laydown|sniffing|idle)", log);
        log = Play.Run("call DogMenuControlCSharp.AcitivityWalk", "wait 10");
        // A 10 s wait during a walk must log the walking flag as True.
        Assert.Contains("WalkingTheDog: True", log);
    }
}
