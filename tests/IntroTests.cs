/*
 * Times the part-001 and part-002 Intro scenes, each of which moves on to Menu. Every timing is
 * checked from both sides: still on Intro just before the expected moment and on Menu just after
 * it.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
    [Fact]
    public void Intro001LoadsTheMenuAfterItsWait()
    {
        Play.Start("001", "Intro");
        // Part 001 switches to Menu between 4.9 and 5.1 s.
        Play.Run("wait 4.9");
        Assert.Equal("Intro", Application.loadedLevelName);
        Play.Run("wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Intro002LoadsTheMenuHalfASecondAfterATapWithItsClick()
    {
        Play.Start("002", "Intro");
        // A tap plays the click, and the switch comes between 0.4 and 0.5 s later.
        string log = Play.Run("tap 10 10", "wait 0.4");
        Assert.Contains("PlayOneShot click", log);
        Assert.Equal("Intro", Application.loadedLevelName);
        Play.Run("wait 0.1");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void Intro002LoadsTheMenuByItselfAfterFiveSeconds()
    {
        Play.Start("002", "Intro");
        // Without a tap, part 002 also switches between 4.9 and 5.1 s.
        Play.Run("wait 4.9");
        Assert.Equal("Intro", Application.loadedLevelName);
        Play.Run("wait 0.2");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
