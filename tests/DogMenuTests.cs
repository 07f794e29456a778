/*
 * Tests the part-001 Menu scene: first-run rewards, activity bars that drain with the time since
 * the last quit, feeding and the toilet with the level rise, house unlocks and skips paid in
 * diamonds, scene loads, ads, the diamond store and screenshots. Start forwards preference key and
 * value pairs. Now and Concat build the LastToday date and time preferences, so a fact can pretend
 * the game last quit a given number of minutes ago.
 */
using System;
using UnityEngine;
using Xunit;

public class DogMenuTests
{
    /// <summary>
    /// Forwards any number of key and value pairs; with none, the scene starts with no seeded
    /// preferences.
    /// </summary>
    static void Start(params object[] prefs) { Play.Start("001", "Menu", prefs); }

    /// <summary>
    /// Builds the five LastToday preferences from the current local time with the minute moved
    /// back; the minute can drop below zero, so callers guard the value they pass.
    /// </summary>
    static object[] Now(int minutesAgo)
    {
        DateTime t = DateTime.Now;
        // With minutesAgo 0 the stored time is the present minute.
        return new object[] { "LastTodayYear", t.Year, "LastTodayMonth", t.Month, "LastTodayDay", t.Day, "LastTodayHour", t.Hour, "LastTodayMinute", t.Minute - minutesAgo };
    }

    [Fact]
    public void FirstStartGivesTheStarterCoinsDiamondsAndHouseAndASecondStartKeepsThem()
    {
        // Uses a temporary path whose file is deleted first, so the first Host.Start finds nothing
        // saved there; the same path carries the data into the second start.
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.Delete(file);
        Host.Start("001", "Menu", file);
        Play.Run("wait 0.1");
        // A first run grants 200 coins and 10 diamonds, shows the free coins panel and sets both
        // the owned and the chosen house to 1.
        Assert.Equal("200", Play.Text("CoinsLabel"));
        Assert.True(Play.Shown("FreeCoinsPanel"));
        Assert.Equal("10", Play.Text("HeaderDiamondsLabel"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurOwnedHouse"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurChoosenHouse"));
        PlayerPrefs.SetInt("MyCoins", 55);
        // Quitting before the restart lets the 55 coins set here be read back by the second start.
        PlayerLoop.Quit();
        Host.Start("001", "Menu", file);
        Play.Run("wait 0.1");
        // The file is deleted before the asserts, so it is removed even if one of them fails.
        System.IO.File.Delete(file);
        Assert.Equal("55", Play.Text("CoinsLabel"));
        Assert.False(Play.Shown("FreeCoinsPanel"));
    }

    [Fact]
    public void ActivityBarsDrainWithTheTimeSinceTheLastQuit()
    {
        // Day % 28 + 1 is never today's day number (today the 28th gives 1, the 31st gives 4), so
        // a different day empties the eating bar.
        Start("EatingProgress", 1f, "WalkProgress", 0.4f, "LastTodayDay", DateTime.Now.Day % 28 + 1);
        Assert.Equal(0, Play.Bar("EatingProgressBar"));
        Start(Concat(Now(0), "EatingProgress", 1f, "WalkProgress", 0.4f));
        Assert.Equal(1, Play.Bar("EatingProgressBar"));
        Assert.Equal(0.4f, Play.Bar("WalkProgressBar"));
        // The guard keeps Minute - 31 at zero or above, and the seconds check leaves room before
        // the minute turns over.
        if (DateTime.Now.Minute >= 31 && DateTime.Now.Second < 55)
        {
            Start(Concat(Now(31), "EatingProgress", 1f, "WalkProgress", 0.4f));
            // 31 minutes away halves the eating bar from 1 to 0.5, while the walk bar stays at
            // 0.4.
            Assert.Equal(0.5f, Play.Bar("EatingProgressBar"));
            Assert.Equal(0.4f, Play.Bar("WalkProgressBar"));
        }
        // Quitting writes the current hour back into LastTodayHour.
        PlayerLoop.Quit();
        Assert.Equal(DateTime.Now.Hour, PlayerPrefs.GetInt("LastTodayHour"));
    }

    /// <summary>
    /// Copies a and then b into one new array, which lets a fact add pairs after the LastToday
    /// ones.
    /// </summary>
    static object[] Concat(object[] a, params object[] b)
    {
        object[] all = new object[a.Length + b.Length];
        a.CopyTo(all, 0); b.CopyTo(all, a.Length);
        return all;
    }

    [Fact]
    public void FeedingSpendsTheFoodPriceWalksToTheBowlEatsAndFillsTheBar()
    {
        Start("MyCoins", 150);
        // Food 3 costs 100, so 150 coins become 50.
        Play.Run("call DogMenuControlCSharp.ActivityEat", "call DogMenuControlCSharp.PurchaseFood 3");
        Assert.Equal(50, PlayerPrefs.GetInt("MyCoins"));
        Assert.Contains("CrossFade eatingdrinking", Play.Run("wait 2.5"));
        // Within 2.5 s the eating crossfade is logged and the dog stands within 1 unit of the
        // bowl.
        Assert.InRange(Vector3.Distance(Play.Object("Dog").transform.position, Play.Object("EatingPos").transform.position), 0, 1);
        Play.Run("wait 5");
        Assert.Equal(0.8f, Play.Bar("EatingProgressBar"));
        // 50 coins are not enough for a second bowl, so the panel shows 10.
        Play.Run("call DogMenuControlCSharp.ActivityEat", "call DogMenuControlCSharp.PurchaseFood 3");
        Assert.True(Play.Shown("NotEnoughCoinsPanel"));
        Assert.Equal("10", Play.Text("NotEnoughCoinsLabel"));
        Play.Run("call DogMenuControlCSharp.GetMoreCoins");
        // GetMoreCoins with no diamonds closes the panel and changes neither balance.
        Assert.Equal(0, PlayerPrefs.GetInt("MyDiamonds"));
        Assert.Equal(50, PlayerPrefs.GetInt("MyCoins"));
        Assert.False(Play.Shown("NotEnoughCoinsPanel"));
    }

    [Fact]
    public void ToiletTripFillsTheBarAndAFullBarRaisesTheDogLevel()
    {
        // The toilet trip pushes the level bar past full from 0.95, so level 4 rises to 5 on
        // screen and in DogLevelInt.
        Start("DogLevelProgress", 0.95f, "DogLevelInt", 4);
        Play.Run("call DogMenuControlCSharp.ActivityToilet");
        string log = Play.Run("wait 9");
        Assert.Equal(1, Play.Bar("ToiletProgressBar"));
        Assert.Equal("5", Play.Text("DogLevelUI"));
        Assert.Equal(5, PlayerPrefs.GetInt("DogLevelInt"));
        Assert.Contains("Play dance", log);
        Assert.Contains("Emit", log);
    }

    [Fact]
    public void HousesOpenByLevelAndDiamondsUnlockOrSkip()
    {
        Start("DogLevelInt", 10, "MyDiamonds", 700);
        // At level 10 the first house shows no lock.
        Assert.False(Play.Object("HouseLock0").activeSelf);
        Play.Run("call DogMenuControlCSharp.LoadCurHouse 2");
        Assert.True(Play.Shown("UnlockHouseUpgradepanel"));
        // House 2 costs 600 diamonds, so 700 drop to 100, and CurOwnedHouse becomes 2.
        Play.Run("call DogMenuControlCSharp.PurchaseCurHouse 2");
        Assert.Equal(2, PlayerPrefs.GetInt("CurOwnedHouse"));
        Assert.Equal(100, PlayerPrefs.GetInt("MyDiamonds"));
        Play.Run("call DogMenuControlCSharp.LoadCurHouse 3");
        // Skipping to house 3 asks 300 diamonds, more than the 100 left.
        Assert.Equal("300", Play.Text("SkipDogLevelAmountLabel"));
        Play.Run("call DogMenuControlCSharp.PurchaseSkipDogLevel");
        Assert.True(Play.Shown("NotEnoughDiamondsPanel"));
        // Loading an owned house chooses it and opens the DogHouse scene within 0.6 s.
        Play.Run("call DogMenuControlCSharp.LoadCurHouse 2", "wait 0.6");
        Assert.Equal(2, PlayerPrefs.GetInt("CurChoosenHouse"));
        Assert.Equal("DogHouse", Application.loadedLevelName);
    }

    /// <summary>
    /// Each method loads its scene within 0.6 s and shows the loading object first.
    /// </summary>
    [Theory, InlineData("LoadGame01", "Scene01"), InlineData("LoadGame02", "Scene04"), InlineData("LoadGame03", "Scene07"), InlineData("MoreDogs", "BuyDog")]
    public void GamesAndTheDogShopLoadAfterTheLoadingLabel(string method, string scene)
    {
        Start();
        Play.Run("call DogMenuControlCSharp." + method);
        Assert.True(Play.Shown("LoadingGO"));
        Play.Run("wait 0.6");
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void FreeCoinsSayThereIsNoAd()
    {
        Start("MyCoins", 40);
        // Without an ad to show, the coins stay at 40.
        Assert.Contains("[ads] interstitial: no fill", Play.Run("call DogMenuControlCSharp.ShowAd"));
        Assert.Equal("No Ads. currently available!", Play.Text("messagelabel"));
        Assert.Equal(40, PlayerPrefs.GetInt("MyCoins"));
    }

    [Fact]
    public void BuyingDiamondsIsAnsweredUnpaid()
    {
        Start();
        // The activities panel hides until the failure message comes 0.1 s later, and the 10
        // diamonds stay.
        Play.Run("call DogMenuControlCSharp.Buying14000");
        Assert.False(Play.Shown("ActivitiesPanel"));
        Play.Run("wait 0.1");
        Assert.Equal("Transaction Failed! Please Try Again Later...", Play.Text("messagelabel"));
        Assert.True(Play.Shown("ActivitiesPanel"));
        Assert.Equal(10, PlayerPrefs.GetInt("MyDiamonds"));
    }

    [Fact]
    public void ScreenshotHidesTheInterfaceSavesAndBringsItBack()
    {
        Start();
        // The header hides during the capture and is shown again with the saved message.
        Play.Run("call DogMenuControlCSharp.TakeScreenShot", "wait 0.1");
        Assert.False(Play.Shown("HeaderGO"));
        Assert.Contains("[screenshot] saved", Play.Run("wait 0.3"));
        Assert.True(Play.Shown("HeaderGO"));
        Assert.Equal("Photo saved to your device's album", Play.Text("messagelabel"));
    }
}
