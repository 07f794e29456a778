/*
 * Follows one part-002 level run from the mode select through Scene01 and back, checking that the
 * stars earned are saved in CouchJumpLevel1Stars and open level 2.
 */
using UnityEngine;
using Xunit;

public class LevelStarsTests
{
    [Fact]
    public void A002RunEarnsStarsThatOpenTheModesNextLevel()
    {
        Play.Start("002", "Sellect");
        Play.Run("tap LevelCouchJump", "wait 0.6", "tap Level1", "wait 2.1");
        Assert.Equal("Scene01", Application.loadedLevelName);
        // Moves the puppy directly to a fixed point in the scene instead of playing the level by
        // input.
        Play.Object("Puppy").transform.position = new Vector3(-3.5f, -30, 3);
        // Within 8 s the run logs a converted value of 1, shows the stars texture and saves one
        // star.
        Assert.Contains("myvalueconverted = 1", Play.Run("wait 8"));
        Assert.True(Play.Object("stars").GetComponent<GUITexture>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("CouchJumpLevel1Stars"));
        Play.Run("wait 6", "tap menu", "wait 0.6", "tap play", "wait 0.6", "tap LevelCouchJump", "wait 0.6");
        // Level 2's button alpha reads 0.5 once level 1 has a star; the locked alpha is 0.1.
        Assert.Equal(0.5f, Play.Object("Level2").GetComponent<GUITexture>().color.a);
        Play.Run("tap Level2", "wait 2.1");
        Assert.Equal("Scene02", Application.loadedLevelName);
        Assert.NotNull(Play.Object("Puppy"));
    }
}
