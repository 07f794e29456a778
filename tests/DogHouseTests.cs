/*
 * Tests the part-001 DogHouse scene, where furniture bought with coins or diamonds opens a
 * placement window, and OK saves the item under a preference key and names a scene object after
 * it. The facts cover switching category panels, buying, rotating, placing, cancelling, diamond
 * shortfalls, reloading saved items into the chosen house and moving, resetting or deleting a
 * placed item. Screen points, drag offsets and the stored position strings depend on one another,
 * so the PlaceSofa helper fixes the item at a known spot for the later facts.
 */
using UnityEngine;
using Xunit;

public class DogHouseTests
{
    /// <summary>
    /// Seeds MyCoins and MyDiamonds for the DogHouse scene.
    /// </summary>
    static void Start(int coins, int diamonds) { Play.Start("001", "DogHouse", "MyCoins", coins, "MyDiamonds", diamonds); }

    // Buys sofa 1 (400 coins) and places it one unit right of where its window opens.
    static void PlaceSofa()
    {
        Play.Run("call DogHouseControlCSharp.Sofas", "call DogHouseControlCSharp.PurchaseSofas 1", "drag SofaWindow(Clone) 100 0", "click SofaOk", "wait 0.6");
    }

    [Fact]
    public void OpeningACategoryShowsItsPanelAndHidesTheOthers()
    {
        Start(0, 0);
        // Opening Windows after Sofas leaves only the Windows panel shown, with the item buttons
        // hidden too.
        Play.Run("call DogHouseControlCSharp.Sofas", "call DogHouseControlCSharp.Windows");
        Assert.True(Play.Shown("WindowsPanel"));
        Assert.False(Play.Shown("SofasPanel"));
        Assert.False(Play.Shown("ItemButtons"));
    }

    [Fact]
    public void BuyingWithCoinsOpensTheWindowAndOkPlacesSavesAndNamesTheItem()
    {
        Start(1000, 0);
        // Sofa 1 costs 400, so 1000 coins drop to 600 as soon as the window opens.
        Play.Run("call DogHouseControlCSharp.Sofas", "call DogHouseControlCSharp.PurchaseSofas 1");
        Assert.Equal("600", Play.Text("mycashgui"));
        Assert.NotNull(Play.Object("SofaWindow(Clone)"));
        // One press of Rotate turns the item by 15 degrees about z.
        Play.Run("click SofaRotate");
        Assert.Equal(15, Play.Object("SofaItem").transform.localEulerAngles.z, 1);
        string log = Play.Run("drag SofaWindow(Clone) 100 0", "click SofaOk", "wait 0.12");
        // The saved string begins with "(0)", then the placed position (1, -2512, 0), then further
        // values; the matching scene object is named after the same key, Sofas10H1.
        Assert.StartsWith("(0),(1.00000, -2512.00000, 0.00000)(-0.70", PlayerPrefs.GetString("Sofas10H1"));
        Assert.Equal(0, PlayerPrefs.GetInt("SofasMul1H1"));
        Assert.NotNull(Play.Object("Sofas10H1"));
        Assert.Contains("CrossFade dance", log);
        // Buying the same sofa again and cancelling removes the window, and MyCoins reads 600
        // afterwards.
        Play.Run("wait 0.5", "call DogHouseControlCSharp.PurchaseSofas 1", "wait 0.02", "click SofaCancel", "wait 0.02");
        Assert.Equal(600, PlayerPrefs.GetInt("MyCoins"));
        Assert.Null(Play.Object("SofaWindow(Clone)"));
    }

    [Fact]
    public void TooFewCoinsAsksForDiamondsWhichBuyOrOpenTheirPanel()
    {
        // 100 coins are short of 400, so the panel asks for 40 diamonds; paying them leaves 50 -
        // 40 = 10.
        Start(100, 50);
        Play.Run("call DogHouseControlCSharp.Sofas", "call DogHouseControlCSharp.PurchaseSofas 1");
        Assert.True(Play.Shown("NotEnoughCoinsPanel"));
        Assert.Equal("40", Play.Text("NotEnoughCoinsDiamondLabel"));
        Play.Run("call DogHouseControlCSharp.PurchaseWithDiamonds");
        Assert.Equal(10, PlayerPrefs.GetInt("MyDiamonds"));
        Assert.NotNull(Play.Object("SofaWindow(Clone)"));
        // Sofa 2 then costs more than the 10 diamonds left, so the diamond panel opens and the
        // balance stays 10.
        Play.Run("click SofaOk", "wait 0.6", "call DogHouseControlCSharp.PurchaseSofas 2", "call DogHouseControlCSharp.PurchaseWithDiamonds");
        Assert.True(Play.Shown("NotEnoughDiamondsPanel"));
        Assert.Equal(10, PlayerPrefs.GetInt("MyDiamonds"));
    }

    [Fact]
    public void ASecondStartPutsTheSavedItemsBackInTheChosenHouse()
    {
        Start(1000, 0);
        PlaceSofa();
        // The item was placed in house 1, and choosing house 1 again puts it back at its saved
        // position after the reload.
        PlayerPrefs.SetInt("CurChoosenHouse", 1);
        PlayerLoop.LoadScene("DogHouse");
        Play.Run("wait 0.02");
        Assert.Equal(new Vector3(1, -2512, 0), Play.Object("Sofas10H1").transform.position);
        // Choosing house 3 shows no Sofas10H1 object; it activates House2 and leaves House0
        // inactive.
        PlayerPrefs.SetInt("CurChoosenHouse", 3);
        PlayerLoop.LoadScene("DogHouse");
        Play.Run("wait 0.02");
        Assert.Null(Play.Object("Sofas10H1"));
        Assert.True(Play.Object("House2").activeSelf);
        Assert.False(Play.Object("House0").activeSelf);
    }

    [Fact]
    public void HoldingAPlacedItemMovesItAndSetResetOrDeleteFollow()
    {
        Start(1000, 0);
        PlaceSofa();
        // Holding on the placed sofa for 0.3 s spawns the draggable move handle.
        Play.Run("hold 535 209 0.3");
        Assert.NotNull(Play.Object("EmptyDragable(Clone)"));
        // Dragging 100 pixels up and then rotating leaves the sofa at Euler angles (270, 15, 0).
        Play.Run("drag MoveDrag 0 100", "click MoveRotate");
        // Rotate turns the item about the same axis as the purchase window's Rotate.
        Assert.InRange(Vector3.Distance(new Vector3(270, 15, 0), Play.Object("Sofas10H1").transform.eulerAngles), 0, 0.01f);
        Play.Run("click SetNewPos", "wait 0.6");
        // After the drag the saved y lies between -2512 and -2510, so the regex allows either
        // whole part.
        Assert.Matches(@"^\(0\),\(1\.00000, -251[01]\.\d{5}, -?0\.00000\)", PlayerPrefs.GetString("Sofas10H1"));
        PlayerLoop.LoadScene("DogHouse");
        Play.Run("wait 0.02");
        // The saved rotation is precise enough to come back as placed.
        Assert.InRange(Vector3.Distance(new Vector3(270, 15, 0), Play.Object("Sofas10H1").transform.eulerAngles), 0, 0.01f);
        // The sofa is held at a higher screen point now, because the drag moved it up; Reset
        // returns it to the saved (1, -2511, 0), not to where it was dragged.
        Play.Run("hold 535 250 0.3", "drag MoveDrag 100 0", "click ResetItem", "wait 0.6");
        Assert.InRange(Vector3.Distance(new Vector3(1, -2511, 0), Play.Object("Sofas10H1").transform.position), 0, 0.01f);
        // Delete removes both the preference key and the scene object.
        Play.Run("hold 535 250 0.3", "click DeleteItem", "wait 0.2");
        Assert.False(PlayerPrefs.HasKey("Sofas10H1"));
        Assert.Null(Play.Object("Sofas10H1"));
    }

    [Fact]
    public void DiamondsAreUnpaidScreenshotsSaveAndTheButtonsLeave()
    {
        Start(0, 0);
        // Buying 500 diamonds fails within 0.1 s and leaves the balance at 0.
        Play.Run("call DogHouseControlCSharp.Buying500", "wait 0.1");
        Assert.Equal("Transaction Failed! Please Try Again Later...", Play.Text("messagelabel"));
        Assert.Equal(0, PlayerPrefs.GetInt("MyDiamonds"));
        // The menu button hides while the screenshot is taken, the success log line arrives within
        // the next 0.3 s, and the button comes back.
        Play.Run("call DogHouseControlCSharp.TakeScreenShot", "wait 0.1");
        Assert.False(Play.Shown("MenuButton"));
        Assert.Contains("Success : ", Play.Run("wait 0.3"));
        Assert.True(Play.Shown("MenuButton"));
        Play.Run("call DogHouseControlCSharp.BackToMenu");
        Assert.Equal("Yupeeee going to the park!", Play.Text("LoadingLabel"));
        Play.Run("wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
        // Start runs again because BackToMenu has left the DogHouse scene.
        Start(0, 0);
        Play.Run("call DogHouseControlCSharp.loadCash", "wait 0.02");
        Assert.Equal("Cash", Application.loadedLevelName);
    }
}
