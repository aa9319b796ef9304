/*
 * Covers the SkinMode world map, the chapter menus with their item shop, and the coin shop, all
 * driven by clicks. The Wonderful pref is the coin balance. Prices come from prefs such as
 * Map_02_Price, so each test writes its own prices and balance before the scene loads. The coin
 * shop bills through AndroidJavaClass, whose static Billed list and AnswerPaid flag record the
 * products billed and decide the answer.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 5-7: the world map, the chapter menus with their item shop, and the coin shop.</summary>
public class ShopTests
{
    [Fact]
    public void AnOpenWorldsCardStartsItsChapterMenu()
    {
        Fresh.Start();
        // Tuition 1 means the story was seen, so Normal opens SkinMode directly.
        PlayerPrefs.SetInt("Tuition", 1);
        Commands.Run("wait 5");
        Commands.Run("click Normal");
        Assert.Equal("SkinMode", Application.loadedLevelName);
        Commands.Run("click map_Mushroom");
        // Tapping the mushroom card shows a start tip within 0.5 s. Start loads MainMenu_01 a
        // second later.
        Assert.Contains("NormalTip_Start", Commands.Run("wait 0.5"));
        Commands.Run("click NormalTip_Start");
        Commands.Run("wait 1");
        Assert.Equal("MainMenu_01", Application.loadedLevelName);
    }

    [Fact]
    public void ALockedWorldIsBoughtWithCoins()
    {
        // With 100 coins and a price of 20, the aircraft panel shows the sky buy scene and
        // texNumber_2. Buy sets LockedPlane to 1 and leaves 80 coins.
        Fresh.Scene("SkinMode", "Wonderful", 100, "Map_02_Price", 20);
        string panel = Commands.Run("click map_Aircraft");
        Assert.Contains("Buyscene_sky", panel);
        Assert.Contains("texNumber_2", panel);
        Commands.Run("click Buy");
        Assert.Equal(1, PlayerPrefs.GetInt("LockedPlane"));
        Assert.Equal(80, PlayerPrefs.GetInt("Wonderful"));
    }

    [Fact]
    public void ALockedWorldStaysLockedWhenCoinsAreShort()
    {
        // With 10 coins against 20, Buy shows the not-enough-coins message and changes neither
        // pref.
        Fresh.Scene("SkinMode", "Wonderful", 10, "Map_02_Price", 20);
        Commands.Run("click map_Aircraft");
        Assert.Contains("Not enough glod coins,", Commands.Run("click Buy"));
        Assert.Equal(0, PlayerPrefs.GetInt("LockedPlane"));
        Assert.Equal(10, PlayerPrefs.GetInt("Wonderful"));
    }

    [Fact]
    public void OnTheDeviceTheWorldMapsTestKeyWipesNoProgress()
    {
        // Device path: the c key must leave both coins and the unlock as they were.
        Application.isEditor = false;
        try
        {
            Fresh.Scene("SkinMode", "Wonderful", 50, "LockedPlane", 1);
            Commands.Run("key c");
            Assert.Equal(50, PlayerPrefs.GetInt("Wonderful"));
            Assert.Equal(1, PlayerPrefs.GetInt("LockedPlane"));
        }
        finally { Application.isEditor = true; }
    }

    [Fact]
    public void TheWorldMapsBackReturnsToTheMainMenu()
    {
        Fresh.Scene("SkinMode");
        Commands.Run("click NormalTip_SkinModeBack");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void FirstEntryToAChapterShowsTheTutorialAndStartLoadsTheLevel()
    {
        // With Tuition unset, entering a chapter shows the tutorial and sets Tuition to 1. Back
        // hides it, texHelp shows it again, and texRotationLeft starts Level_01.
        Assert.Contains("texTutorial", Fresh.Scene("MainMenu_01", "Wonderful", 50));
        Assert.Equal(1, PlayerPrefs.GetInt("Tuition"));
        Assert.Equal(0, PlayerPrefs.GetInt("Wonderful"));
        Assert.DoesNotContain("texTutorial", Commands.Run("click NormalTip_Back"));
        Assert.Contains("texTutorial", Commands.Run("click texHelp"));
        Commands.Run("click NormalTip_Back");
        Commands.Run("click texRotationLeft");
        Assert.Equal("Level_01", Application.loadedLevelName);
    }

    [Fact]
    public void AnItemIsBoughtOnceAndTooFewCoinsOpenTheCoinShop()
    {
        // With 25 coins and prices of 20 and 30, the first item is bought, leaving 5. A second
        // click on it shows "GOT" and charges nothing. The second item costs more than the 5 left,
        // so it stays unowned and the Shop scene opens.
        Fresh.Scene("MainMenu_02", "Tuition", 1, "Wonderful", 25, "g_Level_02_Item_01_Price", 20, "g_Level_02_Item_02_Price", 30);
        Commands.Run("wait 0.5");
        Commands.Run("click ItemShop_Button");
        Commands.Run("click 130 250");
        Assert.Equal(1, PlayerPrefs.GetInt("Item_01_Level_02"));
        Assert.Equal(5, PlayerPrefs.GetInt("Wonderful"));
        string shop = Commands.Run("click 130 250");
        Assert.Contains("\"GOT\"", shop);
        Assert.Equal(5, PlayerPrefs.GetInt("Wonderful"));
        Commands.Run("click 230 250");
        Assert.Equal(0, PlayerPrefs.GetInt("Item_02_Level_02"));
        Assert.Equal("Shop", Application.loadedLevelName);
    }

    [Fact]
    public void TheItemShopShowsTheBadgeOfItsOwnLevelsDiscountOnly()
    {
        // The same discount prefs must show the texDiscount_20 badge in the MainMenu_02 shop and
        // no badge at all in MainMenu_01.
        Fresh.Scene("MainMenu_02", "Tuition", 1, "DiscountPos", -21, "DiscountNumber", 20);
        Commands.Run("wait 3");
        Assert.Contains("texDiscount_20", Commands.Run("click ItemShop_Button"));
        Fresh.Scene("MainMenu_01", "Tuition", 1, "DiscountPos", -21, "DiscountNumber", 20);
        Commands.Run("wait 3");
        Assert.DoesNotContain("texDiscount", Commands.Run("click ItemShop_Button"));
    }

    [Fact]
    public void TheClassicalMenuStartsClassicalModeOrGoesBack()
    {
        // A fresh scene is loaded for the second click because the first click has already left
        // the menu.
        Fresh.Scene("MainMenu_Classical");
        Commands.Run("click 240 220");
        Assert.Equal("ClassicalLevel", Application.loadedLevelName);
        Fresh.Scene("MainMenu_Classical");
        Commands.Run("click 40 280");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TheCoinShopBillsThroughTheServiceWhichAnswersUnpaid()
    {
        // Both statics are set before the scene loads, so an unpaid answer is in place and only
        // this test's bills are recorded.
        AndroidJavaClass.AnswerPaid = false;
        AndroidJavaClass.Billed.Clear();
        Assert.Contains("texNumber_5", Fresh.Scene("Shop", "Wonderful", 5));
        Commands.Run("click 140 240");
        Commands.Run("wait 0.5");
        // The click at 140,240 bills product Buy01 once. The answer is unpaid, so the balance
        // stays at 5.
        Assert.Equal(new[] { "Buy01" }, AndroidJavaClass.Billed);
        Assert.Equal(5, PlayerPrefs.GetInt("Wonderful"));
        Commands.Run("click NormalTip_SkinModeBack");
        Assert.Equal("SkinMode", Application.loadedLevelName);
    }

    [Fact]
    public void APaidAnswerAddsTheProductsCoins()
    {
        Fresh.Scene("Shop", "Wonderful", 5);
        AndroidJavaClass.AnswerPaid = true;
        // The finally block turns AnswerPaid off again so later tests get unpaid answers even if
        // this click throws.
        try { Commands.Run("click 240 240"); Commands.Run("wait 0.5"); }
        finally { AndroidJavaClass.AnswerPaid = false; }
        // The click at 240,240 buys the product at index 1, so its coins,
        // Common.AndroidPayInMoney[1], are added to the starting 5.
        Assert.Equal(5 + Common.AndroidPayInMoney[1], PlayerPrefs.GetInt("Wonderful"));
    }
}
