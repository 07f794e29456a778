/*
 * Tests the part-002 menus: the main menu's body rotation and its read of the chosen dog, the
 * older menu, level and mode select, the cash pack store and the dog shop. Most steps tap
 * GUITexture buttons by name and read their enabled flag, colour alpha or texture. The last fact
 * checks that a dog bought in this part's shop stays owned in both shops, including part 001's
 * BuyDog.
 */
using UnityEngine;
using Xunit;

public class Menus002Tests
{
    /// <summary>
    /// Returns the GUITexture of the named object, whose enabled flag, alpha or texture the asserts
    /// read.
    /// </summary>
    static GUITexture Button(string name) { return Play.Object(name).GetComponent<GUITexture>(); }

    [Fact]
    public void MainMenuChangesTheBodyEveryTenSecondsAndPlayLoadsTheModeSelect()
    {
        Play.Start("002", "Menu");
        Play.Run("wait 0.1");
        // The body texture goes from body0 to body1 after 10 s.
        Assert.Equal("body0", Play.Object("MyBody").GetComponent<Renderer>().material.mainTexture.name);
        Play.Run("wait 10");
        Assert.Equal("body1", Play.Object("MyBody").GetComponent<Renderer>().material.mainTexture.name);
        Assert.Contains("PlayOneShot click", Play.Run("tap play", "wait 0.6"));
        Assert.Equal("Sellect", Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuReadsTheChosenDogFromTheSharedKey()
    {
        Play.Start("002", "Menu", "MyDog", 4);
        // MenuControl.MyTruck takes its value from the same MyDog key that the 001 BuyDog scene
        // writes.
        Assert.Equal(4, MenuControl.MyTruck);
    }

    [Fact]
    public void OlderMenuPlaysHighScoresAndCannotUnlockWithoutAStore()
    {
        Play.Start("002", "OldMenu");
        Play.Run("tap unlock");
        // Unlocking fails with the connection message, and play still loads Scene1.
        Assert.Equal("Can't Connect! Try again later...", Play.Text("unlocktext"));
        Play.Run("tap play", "wait 0.6");
        Assert.Equal("Scene1", Application.loadedLevelName);
        Play.Start("002", "OldMenu");
        Play.Run("tap highscore", "wait 0.6");
        Assert.Equal("highscore", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectLoadsTheCouchJumpSceneAfterTheLoadingOverlay()
    {
        Play.Start("002", "Sellect");
        Play.Run("tap LevelCouchJump", "wait 0.6");
        Assert.Equal("Sellect2", Application.loadedLevelName);
        // Level 2 starts locked at alpha 0.1, and tapping it shows no loading overlay.
        Assert.Equal(0.1f, Button("Level2").color.a);
        Play.Run("tap Level2", "wait 0.1");
        Assert.False(Button("loadingback").enabled);
        // Level 1 shows the overlay by 1.9 s, and the scene changes between 1.9 and 2.0 s.
        Play.Run("tap Level1", "wait 1.9");
        Assert.True(Button("loadingback").enabled);
        Assert.Equal("Sellect2", Application.loadedLevelName);
        Play.Run("wait 0.1");
        Assert.Equal("Scene01", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectOpensLevelTwoOnceLevelOneHasStars()
    {
        Play.Start("002", "Sellect");
        PlayerPrefs.SetInt("CouchJumpLevel1Stars", 2);
        Play.Run("tap LevelCouchJump", "wait 0.6");
        // Two stars on level 1 lift level 2's alpha to 0.5 and give level 1 the stars2 texture.
        Assert.Equal(0.5f, Button("Level2").color.a);
        Assert.Equal("stars2", Button("Level1").texture.name);
        Play.Run("tap Level2", "wait 2");
        Assert.Equal("Scene02", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectTipsChangeEverySixSecondsAndMenuGoesBack()
    {
        Play.Start("002", "Sellect2");
        string first = Play.Text("tips");
        // The tip text changes within 6.1 s.
        Play.Run("wait 6.1");
        Assert.NotEqual(first, Play.Text("tips"));
        Play.Run("tap menu", "wait 0.6");
        Assert.Equal("Sellect", Application.loadedLevelName);
    }

    [Fact]
    public void CashPackPurchaseLocksTheButtonsAndTimesOutUnpaid()
    {
        Play.Start("002", "Cash");
        PlayerPrefs.SetInt("MyCoins", 500);
        // While a purchase is pending, the pack buttons are disabled and the menu tap stays in
        // Cash.
        Play.Run("tap Cash300000", "tap menu", "wait 0.6");
        Assert.Equal("In Progress... Please Wait for confirmation!", Play.Text("message"));
        Assert.False(Button("Cash500000").enabled);
        Assert.Equal("Cash", Application.loadedLevelName);
        // After 30 s the purchase times out unpaid, the buttons come back and the 500 coins are
        // unchanged.
        Play.Run("wait 30");
        Assert.Equal("Transaction Timed Out! Please Try Again...", Play.Text("message"));
        Assert.True(Button("Cash500000").enabled);
        Assert.Equal(500, PlayerPrefs.GetInt("MyCoins"));
        Play.Run("tap menu", "wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void DogShopBrowsesAndBuysWithTheSharedCoins()
    {
        Play.Start("002", "Shop", "MyCoins", 2000);
        Play.Run("wait 0.1", "tap RightArrow");
        // The second dog costs $1700, so 2000 coins drop to 300 and MyDog becomes 1.
        Assert.Equal("$1700", Play.Text("curpricegui"));
        Assert.Equal("dog1", Play.Object("MyBody").GetComponent<Renderer>().material.mainTexture.name);
        Assert.False(Button("owned").enabled);
        Play.Run("tap buy", "wait 0.1");
        Assert.Equal(300, PlayerPrefs.GetInt("MyCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("MyDog"));
        Assert.True(Button("owned").enabled);
        Assert.Equal("$300", Play.Text("mycashgui"));
        // 300 coins are too few for the next dog, so buy answers with the wrongclick sound.
        Assert.Contains("PlayOneShot wrongclick", Play.Run("tap RightArrow", "tap buy"));
        Play.Run("tap getcash", "wait 0.6");
        Assert.Equal("Cash", Application.loadedLevelName);
        // The dog bought stays owned in both shops.
        PlayerLoop.LoadScene("Shop");
        Play.Run("wait 0.1", "tap RightArrow");
        Assert.True(Button("owned").enabled);
        Assert.Contains("PlayOneShot wrongclick", Play.Run("tap buy"));
        Assert.Equal(300, PlayerPrefs.GetInt("MyCoins"));
        // Switches the running part to 001 before loading its BuyDog scene.
        Host.Part = "001";
        PlayerLoop.LoadScene("BuyDog");
        Play.Run("wait 0.1", "call DogCustomiseControlCSharp.GoRight");
        Assert.Equal("Owned", Play.Text("curpricegui"));
    }
}
