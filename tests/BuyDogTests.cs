/*
 * Drives the part-001 BuyDog scene through Play, which starts a scene with preference key and
 * value pairs and runs scripted steps (method calls, waits, clicks) that return a log. Each fact
 * seeds coins and diamonds through the Start helper. It then checks labels, object activity and
 * PlayerPrefs after browsing with the arrows, buying with coins or diamonds, opening the diamond
 * store, pressing the spin tutorial hand and changing scenes. Later asserts read what earlier
 * steps wrote, so the order of steps within a fact matters.
 */
using UnityEngine;
using Xunit;

public class BuyDogTests
{

    /// <summary>
    /// Passes the two amounts as the MyCoins and MyDiamonds preferences of the BuyDog scene; the
    /// buying facts below work out their expected balances from these.
    /// </summary>
    static void Start(int coins, int diamonds) { Play.Start("001", "BuyDog", "MyCoins", coins, "MyDiamonds", diamonds); }

    [Fact]
    public void ArrowsBrowseTheDogsWithTheirTexturePriceAndOwnedBadge()
    {
        // The first dog starts selected with no left arrow, so the left edge of the list has
        // nothing to go back to.
        Start(0, 10);
        Assert.Equal("Free", Play.Text("curpricegui"));
        Assert.False(Play.Object("LeftArrow").activeSelf);
        // One GoRight moves to the second dog, which costs $170, uses the dog1 texture and is not
        // owned yet.
        Play.Run("call DogCustomiseControlCSharp.GoRight", "wait 0.02");
        Assert.Equal("$170", Play.Text("curpricegui"));
        Assert.Equal("dog1", Play.Object("MyBody").GetComponent<Renderer>().material.mainTexture.name);
        Assert.False(Play.Object("owned").activeSelf);
        Assert.True(Play.Object("LeftArrow").activeSelf);
        // The first dog reads Free on the first visit but Owned once the arrows come back to it,
        // so both labels are pinned.
        Play.Run("call DogCustomiseControlCSharp.GoLeft");
        Assert.Equal("Owned", Play.Text("curpricegui"));
        Assert.True(Play.Object("owned").activeSelf);
    }

    [Fact]
    public void BuyingWithCoinsSpendsThePriceAndSavesTheDog()
    {
        // 500 coins cover the $170 dog, so the purchase should leave 500 - 170 = 330.
        Start(500, 10);
        string log = Play.Run("call DogCustomiseControlCSharp.GoRight", "wait 3", "call DogCustomiseControlCSharp.Buytruck");
        Assert.Equal(330, PlayerPrefs.GetInt("MyCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("MyDog"));
        // Buying stores the selected index in MyDog and also creates a MyDog2 key.
        Assert.True(PlayerPrefs.HasKey("MyDog2"));
        Assert.Equal("$330", Play.Text("mycashgui"));
        // Joins Play.Log and the run's returned log, so the barking crossfade is found in either
        // one.
        Assert.Contains("CrossFade barking", Play.Log + log);
        // Going back to the first dog and calling SetTruck selects it, which writes 0 to MyDog
        // again.
        Play.Run("call DogCustomiseControlCSharp.GoLeft", "call DogCustomiseControlCSharp.SetTruck");
        Assert.Equal(0, PlayerPrefs.GetInt("MyDog"));
    }

    [Fact]
    public void TooFewCoinsOffersTheDiamondPriceAndDiamondsBuyOrOpenTheirPanel()
    {
        // 100 coins can't pay $170, so Buytruck opens the coin shortfall panel and quotes 17
        // diamonds for the same dog.
        Start(100, 20);
        Play.Run("call DogCustomiseControlCSharp.GoRight", "call DogCustomiseControlCSharp.Buytruck");
        Assert.True(Play.Object("NotEnoughCoinsPanel").activeSelf);
        Assert.Equal("17", Play.Text("NotEnoughCoinsDiamondsLabel"));
        // 20 - 17 leaves 3 diamonds; the dog is saved as MyDog 1 and the panel closes.
        Play.Run("call DogCustomiseControlCSharp.PurchaseWithDiamonds");
        Assert.Equal(3, PlayerPrefs.GetInt("MyDiamonds"));
        Assert.Equal(1, PlayerPrefs.GetInt("MyDog"));
        Assert.False(Play.Object("NotEnoughCoinsPanel").activeSelf);
        // The next dog costs more than the 3 diamonds left, so the diamond shortfall panel opens
        // and the balance stays 3.
        Play.Run("call DogCustomiseControlCSharp.GoRight", "call DogCustomiseControlCSharp.Buytruck", "call DogCustomiseControlCSharp.PurchaseWithDiamonds");
        Assert.True(Play.Object("NotEnoughDiamondsPanel").activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("MyDiamonds"));
    }

    [Fact]
    public void BuyingDiamondsIsAnsweredUnpaidAndAddsNothing()
    {
        Start(0, 10);
        // The menu hides at once and returns with the failure message 0.1 s later; the 10 diamonds
        // stay unchanged.
        Play.Run("call DogCustomiseControlCSharp.Buying80");
        Assert.False(Play.Object("menu").activeSelf);
        Play.Run("wait 0.1");
        Assert.Equal("Transaction Failed! Please Try Again Later...", Play.Text("messagelabel"));
        Assert.True(Play.Object("menu").activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("MyDiamonds"));
    }

    [Fact]
    public void TheSpinHandGoesOnTheFirstPressAndStaysGone()
    {
        Start(0, 10);
        // The first press hides the spin hand, shows the next-dog hand and writes the preference
        // that keeps the spin hand hidden.
        Play.Run("click TutorialHandSpinDog");
        Assert.False(Play.Object("TutorialHandSpinDog").activeSelf);
        Assert.True(Play.Object("TutorialHandNextDog").activeSelf);
        Assert.True(PlayerPrefs.HasKey("TutorialHandSpingDog"));
        // The reload does not call Start again, so the hand staying hidden relies on the key
        // written by the first press.
        PlayerLoop.LoadScene("BuyDog");
        Play.Run("wait 0.02");
        Assert.False(Play.Object("TutorialHandSpinDog").activeSelf);
    }

    [Fact]
    public void BackToMenuShowsTheLoadingLabelAndLoadCashLoadsTheShop()
    {
        Start(0, 10);
        // The loading label shows right away, and the Menu scene is loaded within 0.6 s.
        Play.Run("call DogCustomiseControlCSharp.BackToMenu");
        Assert.Equal("Yupeeee going to the park!", Play.Text("LoadingLabel"));
        Play.Run("wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
        // Start runs again because the previous steps left the BuyDog scene.
        Start(0, 10);
        Play.Run("call DogCustomiseControlCSharp.loadCash", "wait 0.02");
        Assert.Equal("Cash", Application.loadedLevelName);
    }
}
