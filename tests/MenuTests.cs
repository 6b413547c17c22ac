/*
 * Checks the main menu by driving whole runs of the game through Play and comparing stored
 * PlayerPrefs values, UI texts, colours, sprites and shown objects with fixed expectations. Each
 * test builds its own Play, which starts the game once, optionally stores given values and starts
 * it again, so every case begins from first-start defaults plus its overrides. Commands go through
 * Play.Run in order, and "wait n" advances time, so timed effects like the popup, the stand's turn
 * and level loading are checked by splitting waits. Several expected numbers follow from a rate of
 * three coins per missing point of oil or durability.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The five canvases the menu switches between; Page reports which of them are shown.
    /// </summary>
    static readonly string[] Pages = { "MainMenuCanvas", "SettingsCanvas", "Level_1_10", "Level_11_20", "Level_21_30" };

    /// <summary>
    /// Joins every shown page with commas, so two visible canvases give a string like
    /// "MainMenuCanvas,SettingsCanvas" and fail a single-name equality. Play.Shown uses
    /// activeInHierarchy, and Find fails the test if a path is absent.
    /// </summary>
    static string Page() => string.Join(",", Pages.Where(Play.Shown));

    /// <summary>The names of the shown car visuals on the stand.</summary>
    static string ShownCar()
    {
        Transform stand = Play.Find("Scene/CarPos").transform;
        // Only children active on their own count, so exactly one model name is expected when the
        // stand shows a single car.
        return string.Join(",", Enumerable.Range(0, stand.childCount).Select(stand.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.name));
    }

    [Fact]
    public void FirstStartStoresTheStartingValuesAndShowsTheMainMenu()
    {
        using var game = new Play();
        game.Run("wait 1");
        // Integer keys stored as 1 on a first start: the first level, car and control scheme, plus
        // the chosen and shown car.
        foreach (string key in new[] { "Level1", "Car1", "ChosenCar", "CarToShow", "Control", "Camera" }) Assert.Equal(1, game.Pref(key));
        foreach (string key in new[] { "Car1Duration", "Car2Duration", "Car3Duration", "Car4Duration", "Car5Duration", "Oil" }) Assert.Equal(100, game.Pref(key));
        Assert.Equal("MainMenuCanvas", Page());
        Assert.Equal("0", Play.Text("MainMenuCanvas/Top/CoinText"));
        Assert.Equal("100/100", Play.Text("MainMenuCanvas/Bottom/OilBar/OilStatus"));
        // The fuel and service texts differ by a leading space, and the comparison is exact.
        Assert.Equal(" FULL", Play.Text("MainMenuCanvas/Bottom/FuelText"));
        Assert.Equal("100/100", Play.Text("MainMenuCanvas/Bottom/DamageBar/DamageStatus"));
        Assert.Equal("FULL", Play.Text("MainMenuCanvas/Bottom/ServiceText"));
        Assert.Equal("Visual1(Clone)", ShownCar());
        Assert.True(Play.Shown("MainMenuCanvas/Middle/Acquired"));
        Assert.False(Play.Shown("MainMenuCanvas/Middle/Buy"));
        Assert.False(Play.Shown("MainMenuCanvas/Middle/Lock"));
        // Texture 0 of car 1 shows a black swatch; the painting test returns to it after wrapping.
        Assert.Equal(Color.black, Play.Image("MainMenuCanvas/Middle/CarTexture").color);
        Assert.True(Play.Find("SettingsCanvas/SettingsPanel/Control/Control1").activeSelf);
        Assert.False(Play.Find("SettingsCanvas/SettingsPanel/Control/Control2").activeSelf);

        // A second start keeps what the first stored and does not set the first-start values again.
        PlayerPrefs.SetInt("Coin", 15000);
        PlayerPrefs.SetInt("Oil", 40);
        // Begin restarts on the same prefs file, so the values set just before it must survive the
        // restart.
        game.Begin();
        Assert.Equal(15000, game.Pref("Coin"));
        Assert.Equal(40, game.Pref("Oil"));
        Assert.Equal("40/100", Play.Text("MainMenuCanvas/Bottom/OilBar/OilStatus"));
    }

    [Fact]
    public void BrowsingShowsEachCarWithItsLockPriceAndDamage()
    {
        // Car 3 starts at 40 durability so only its damage bar differs while browsing.
        using var game = new Play(("Car3Duration", 40));
        // Indexed by car number minus one; car 3 uses the Visual4 model and cars 4 and 5 use
        // Visual11 and Visual12.
        string[] visuals = { "Visual1(Clone)", "Visual2(Clone)", "Visual4(Clone)", "Visual11(Clone)", "Visual12(Clone)" };
        for (int car = 2; car <= 5; car++)
        {
            game.Run("RightCar");
            Assert.Equal(car, game.Pref("CarToShow"));
            Assert.Equal(visuals[car - 1], ShownCar());
            Assert.True(Play.Shown("MainMenuCanvas/Middle/Lock"));
            Assert.True(Play.Shown("MainMenuCanvas/Middle/Buy"));
            // Price is (car - 1) * 1000: car 2 costs 1000, car 5 costs 4000.
            Assert.Equal(((car - 1) * 1000).ToString(), Play.Text("MainMenuCanvas/Middle/Buy/BuyCoinText"));
            Assert.Equal(car == 3 ? "40/100" : "100/100", Play.Text("MainMenuCanvas/Bottom/DamageBar/DamageStatus"));
        }
        game.Run("LeftCar", "LeftCar");
        Assert.Equal(3, game.Pref("CarToShow"));
        // Car 3 misses 60 points of durability, and 60 * 3 gives the shown repair cost of 180.
        Assert.Equal(" + 180", Play.Text("MainMenuCanvas/Bottom/ServiceText"));
        // From car 3, three steps right reach 4, 5 and then wrap to 1.
        game.Run("RightCar", "RightCar", "RightCar");
        Assert.Equal(1, game.Pref("CarToShow"));
        Assert.Equal("Visual1(Clone)", ShownCar());
        Assert.False(Play.Shown("MainMenuCanvas/Middle/Lock"));
        // Stepping left from car 1 wraps to car 5.
        game.Run("LeftCar");
        Assert.Equal(5, game.Pref("CarToShow"));
        // Showing a locked car leaves the chosen car as it was.
        Assert.Equal(1, game.Pref("ChosenCar"));
    }

    [Fact]
    public void BuyingACarTakesItsPriceAndChoosesIt()
    {
        using var game = new Play(("Coin", 15000));
        // Car 2 costs 1000, so 15000 drops to 14000.
        game.Run("RightCar", "BuyCar");
        Assert.Equal(14000, game.Pref("Coin"));
        Assert.Equal(1, game.Pref("Car2"));
        Assert.Equal(2, game.Pref("ChosenCar"));
        Assert.True(Play.Shown("MainMenuCanvas/Middle/Acquired"));
        Assert.False(Play.Shown("MainMenuCanvas/Middle/Lock"));
        // An owned car is not bought again.
        game.Run("BuyCar");
        Assert.Equal(14000, game.Pref("Coin"));
    }

    [Fact]
    public void BuyingNeedsMoreCoinsThanThePriceElseThePopupShowsForThreeSeconds()
    {
        using var game = new Play(("Coin", 4000));
        // Left from car 1 wraps to car 5, priced 4000; 4000 coins equal the price and the purchase
        // is refused.
        game.Run("LeftCar", "BuyCar");
        Assert.Equal(4000, game.Pref("Coin"));
        Assert.Equal(0, game.Pref("Car5"));
        Assert.True(Play.Shown("NegativeInfo"));
        Assert.Equal("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", Play.Text("NegativeInfo/Panel/Image/Text"));
        Assert.Equal("coinError", Play.Sprite("NegativeInfo/Panel/Image/Image"));
        // Split waits bracket the three-second popup: still shown at 2.9 s, gone by 3.1 s.
        game.Run("wait 2.9");
        Assert.True(Play.Shown("NegativeInfo"));
        game.Run("wait 0.2");
        Assert.False(Play.Shown("NegativeInfo"));
    }

    [Fact]
    public void PaintingWrapsAndPutsTheMaterialOnTheShownCarsPaintedSlot()
    {
        using var game = new Play();
        GameObject visual = Play.Find("Scene/CarPos/Visual1(Clone)");
        // Texture 0 becomes 1; model 1 takes the material in slot 0 of both body and tailGate,
        // named with two digits.
        game.Run("ChangeColorRight");
        Assert.Equal(1, game.Pref("Car1Texture"));
        Assert.Equal("01", Play.Materials(visual, "body")[0]);
        Assert.Equal("01", Play.Materials(visual, "tailGate")[0]);
        Assert.Equal(Color.blue, Play.Image("MainMenuCanvas/Middle/CarTexture").color);
        // Going left from 1 reaches 0 and then wraps to 12, so the textures run from 0 to 12.
        game.Run("ChangeColorLeft", "ChangeColorLeft");
        Assert.Equal(12, game.Pref("Car1Texture"));
        Assert.Equal("12", Play.Materials(visual, "body")[0]);
        game.Run("ChangeColorRight");
        Assert.Equal(0, game.Pref("Car1Texture"));
        Assert.Equal(Color.black, Play.Image("MainMenuCanvas/Middle/CarTexture").color);
    }

    [Fact]
    public void EachModelIsPaintedOnTheSlotTheGameUses()
    {
        // Cars 2, 3 and 4 use models Visual2, Visual4 and Visual11, each painted on a different
        // material slot.
        using var game = new Play(("Car2Texture", 7), ("Car3Texture", 8), ("Car4Texture", 9));
        string[] model2 = Play.Materials(Play.Find("Scene/CarPos/Visual2(Clone)"), "body");
        Assert.Equal("07", model2[5]);
        // Slot 0 of model 2 keeps its base material; only slot 5 is painted.
        Assert.Equal("base", model2[0]);
        GameObject model4 = Play.Find("Scene/CarPos/Visual4(Clone)");
        Assert.Equal("08", Play.Materials(model4, "body")[4]);
        Assert.Equal("08", Play.Materials(model4, "tailGate")[1]);
        Assert.Equal("09", Play.Materials(Play.Find("Scene/CarPos/Visual11(Clone)"), "body")[0]);
    }

    [Fact]
    public void OilRefillCostsThreeCoinsAPointAndRefusesWhenFullOrTooDear()
    {
        // Oil 40 misses 60 points, and 60 * 3 costs 180, exactly the coins held; unlike buying a
        // car, paying the whole balance is accepted.
        using var game = new Play(("Oil", 40), ("Coin", 180));
        Assert.Equal(" + 180", Play.Text("MainMenuCanvas/Bottom/FuelText"));
        game.Run("OilRefill");
        Assert.Equal(0, game.Pref("Coin"));
        Assert.Equal(100, game.Pref("Oil"));
        Assert.Equal("100/100", Play.Text("MainMenuCanvas/Bottom/OilBar/OilStatus"));
        game.Run("OilRefill");
        Assert.Equal("IT IS ALREADY FULL!", Play.Text("NegativeInfo/Panel/Image/Text"));
        // Oil 99 needs 3 coins but none are left, so the refill is refused with the coin error.
        PlayerPrefs.SetInt("Oil", 99);
        game.Run("OilRefill");
        Assert.Equal(99, game.Pref("Oil"));
        Assert.Equal("coinError", Play.Sprite("NegativeInfo/Panel/Image/Image"));
    }

    [Fact]
    public void LowOilShowsRedOnAFadedGauge()
    {
        // Oil 9 turns the status text red and fades the gauge to alpha 132.
        using var game = new Play(("Oil", 9));
        Assert.Equal(Color.red, Play.Find("MainMenuCanvas/Bottom/OilBar/OilStatus").GetComponent<UnityEngine.UI.Text>().color);
        Assert.Equal((Color)new Color32(255, 255, 255, 132), Play.Image("MainMenuCanvas/Bottom/OilBar").color);
    }

    [Fact]
    public void RepairAppliesToTheShownCar()
    {
        // Car 2 is not owned, yet the repair applies to the shown car: 25 missing points cost 75
        // coins, leaving 25 of 100.
        using var game = new Play(("Car2Duration", 75), ("Coin", 100));
        game.Run("RightCar", "DamageRepair");
        Assert.Equal(100, game.Pref("Car2Duration"));
        Assert.Equal(25, game.Pref("Coin"));
        Assert.Equal("100/100", Play.Text("MainMenuCanvas/Bottom/DamageBar/DamageStatus"));
        game.Run("DamageRepair");
        Assert.Equal("IT IS ALREADY FULL!", Play.Text("NegativeInfo/Panel/Image/Text"));
        // Car 1 at 50 needs 150 coins with 25 held, so it stays at 50 and the coin error shows.
        PlayerPrefs.SetInt("Car1Duration", 50);
        game.Run("LeftCar", "DamageRepair");
        Assert.Equal(50, game.Pref("Car1Duration"));
        Assert.Equal("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", Play.Text("NegativeInfo/Panel/Image/Text"));
    }

    [Fact]
    public void AWatchedVideoPaysAHundredCoins()
    {
        using var game = new Play(("Coin", 20));
        // The button prints the rewarded-video request and pays 100 coins; ShowRewardedAd pays
        // another 100.
        Assert.Contains("ad: video rewardedVideo", game.Run("WatchVideoButton"));
        Assert.Equal(120, game.Pref("Coin"));
        game.Run("ShowRewardedAd");
        Assert.Equal(220, game.Pref("Coin"));
        Assert.Equal("220", Play.Text("MainMenuCanvas/Top/CoinText"));
    }

    [Fact]
    public void MenuPagesShowOneCanvasAtATime()
    {
        using var game = new Play();
        game.Run("PlayButton");
        Assert.Equal("Level_1_10", Page());
        game.Run("Level_1_10_Forward");
        Assert.Equal("Level_11_20", Page());
        game.Run("Level_11_20_Forward");
        Assert.Equal("Level_21_30", Page());
        game.Run("Level_21_30_Back");
        Assert.Equal("Level_11_20", Page());
        game.Run("Level_11_20_Back");
        Assert.Equal("Level_1_10", Page());
        game.Run("Level_1_10_Back");
        Assert.Equal("MainMenuCanvas", Page());
        game.Run("SettingsButton");
        Assert.Equal("SettingsCanvas", Page());
        game.Run("BackToMainMenu");
        Assert.Equal("MainMenuCanvas", Page());
    }

    [Fact]
    public void PlayOpensThePageOfTheHighestUnlockedLevel()
    {
        // A stored Level11 makes Play open the 11–20 page instead of 1–10.
        using var game = new Play(("Level11", 1));
        game.Run("PlayButton");
        Assert.Equal("Level_11_20", Page());
        PlayerPrefs.SetInt("Level21", 1);
        // Two Back presses return to the main menu before Play is pressed again with Level21 now
        // stored.
        game.Run("Level_11_20_Back", "Level_1_10_Back", "PlayButton");
        Assert.Equal("Level_21_30", Page());
    }

    [Fact]
    public void ControlSchemesWrapAndShowOnePanel()
    {
        using var game = new Play();
        // Control starts at 1, so one step left wraps to 6; stepping right from 6 then wraps to 1.
        game.Run("SettingsButton", "ControlLeft");
        Assert.Equal(6, game.Pref("Control"));
        for (int control = 1; control <= 6; control++)
        {
            game.Run("ControlRight");
            Assert.Equal(control, game.Pref("Control"));
            for (int panel = 1; panel <= 6; panel++)
                Assert.Equal(panel == control, Play.Shown("SettingsCanvas/SettingsPanel/Control/Control" + panel));
        }
    }

    [Fact]
    public void LevelListGreysLockedLevelsAndShowsStars()
    {
        // Level 3 has no stored unlock and Star3 no count, so they show grey and "nostar".
        using var game = new Play(("Level2", 1), ("Level11", 1), ("Star1", 3), ("Star2", 1), ("Star11", 2));
        Assert.Equal(Color.white, Play.Image("Level_1_10/Panel/Level2").color);
        Assert.Equal((Color)new Color32(118, 118, 118, 125), Play.Image("Level_1_10/Panel/Level3").color);
        Assert.Equal((Color)new Color32(118, 118, 118, 125), Play.Find("Level_1_10/Panel/Level3/Text").GetComponent<UnityEngine.UI.Text>().color);
        Assert.Equal(Color.white, Play.Image("Level_11_20/Panel/Level11").color);
        Assert.Equal("3star", Play.Sprite("Level_1_10/Panel/Star1"));
        Assert.Equal("1star", Play.Sprite("Level_1_10/Panel/Star2"));
        Assert.Equal("nostar", Play.Sprite("Level_1_10/Panel/Star3"));
        Assert.Equal("2star", Play.Sprite("Level_11_20/Panel/Star11"));
    }

    [Fact]
    public void SelectingAnOpenLevelShowsAnAdAndLoadsTheGame()
    {
        using var game = new Play();
        // Selecting an open level shows the loading screen, prints an interstitial request and
        // stores the level to open before the scene loads half a second later.
        string printed = game.Run("SelectLevel 1");
        Assert.True(Play.Shown("Loading"));
        Assert.Contains("ad: interstitial ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN", printed);
        Assert.Equal(1, game.Pref("LevelToOpen"));
        Assert.Contains("scene: Game", game.Run("wait 0.5"));
        Assert.NotNull(Play.Find("Level1(Clone)"));
    }

    [Fact]
    public void LockedLevelsLowOilAndADamagedCarAreRefused()
    {
        using var game = new Play(("Coin", 1000));
        // A first start unlocks only level 1, so level 2 is refused.
        game.Run("SelectLevel 2", "wait 1");
        Assert.Equal("YOU HAVE NOT UNLOCKED THIS LEVEL YET! ", Play.Text("NegativeInfo/Panel/Image/Text"));
        Assert.Equal("levelError", Play.Sprite("NegativeInfo/Panel/Image/Image"));
        // With 1000 coins, oil 5 is refused, while oil 6 passes the oil check.
        PlayerPrefs.SetInt("Oil", 5);
        game.Run("SelectLevel 1", "wait 1");
        Assert.Equal("YOU DON'T HAVE ENOUGH OIL!", Play.Text("NegativeInfo/Panel/Image/Text"));
        PlayerPrefs.SetInt("Oil", 6);
        PlayerPrefs.SetInt("Car1Duration", 5);
        game.Run("SelectLevel 1", "wait 1");
        Assert.Equal("YOU MUST REPAIR YOUR CAR!", Play.Text("NegativeInfo/Panel/Image/Text"));
        Assert.Equal("damageError", Play.Sprite("NegativeInfo/Panel/Image/Image"));
        // With ChosenCar 0, the repair warning still shows though car 1 is sound, and the menu
        // stays with no level stored to open.
        PlayerPrefs.SetInt("ChosenCar", 0);
        PlayerPrefs.SetInt("Car1Duration", 100);
        game.Run("SelectLevel 1", "wait 1");
        Assert.Equal("YOU MUST REPAIR YOUR CAR!", Play.Text("NegativeInfo/Panel/Image/Text"));
        Assert.Equal(0, game.Pref("LevelToOpen"));
        Assert.True(Play.Shown("MainMenuCanvas"));
    }

    [Fact]
    public void APlayerWhoCannotPayForRepairsStillStartsAfterTheWarning()
    {
        // The same oil 5 as above, but with no coins, leads to the warning and then the Game scene
        // after a second.
        using var game = new Play(("Oil", 5));
        string printed = game.Run("SelectLevel 1", "wait 1");
        Assert.Contains("scene: Game", printed);
        Assert.Equal(1, game.Pref("LevelToOpen"));

        // The repair counted is the chosen car's: car 1 is sound, car 2 needs 285 coins.
        using var chosen = new Play(("Car2", 1), ("ChosenCar", 2), ("CarToShow", 2), ("Car2Duration", 5), ("Coin", 100));
        chosen.Run("SelectLevel 1");
        Assert.Equal("YOU MUST REPAIR YOUR CAR!", Play.Text("NegativeInfo/Panel/Image/Text"));
        Assert.Contains("scene: Game", chosen.Run("wait 1"));
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        using var game = new Play();
        // Exit is checked through the engine's quit flag.
        Assert.False(Host.Run("ExitGameButton"));
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void TheStandTurnsTwentyDegreesASecondAndAStoresCoins()
    {
        using var game = new Play();
        Transform stand = Play.Find("Scene/CarPos").transform;
        float before = stand.eulerAngles.y;
        game.Run("wait 1");
        // One second of waiting should turn the stand 20 degrees, compared to one decimal place.
        Assert.Equal(20, stand.eulerAngles.y - before, 1);
        // The coin key works only in a development build.
        PlayerPrefs.SetInt("Coin", 200);
        // Each Play clears DEVELOPMENT_BUILD, so the key leaves the coins unchanged until the
        // variable is set.
        game.Run("key A");
        Assert.Equal(200, game.Pref("Coin"));
        System.Environment.SetEnvironmentVariable("DEVELOPMENT_BUILD", "1");
        game.Run("key A");
        Assert.Equal(15000, game.Pref("Coin"));
        Assert.Equal("15000", Play.Text("MainMenuCanvas/Top/CoinText"));
    }
}
