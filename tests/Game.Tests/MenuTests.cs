/*
 * Drives the main menu, the story and the settings screen by clicking named textures or screen
 * points, then checks the loaded scene name, the Globle and Globle_Menu statics and the prefs.
 * ToMainMenu starts fresh, waits 5 s and then sets Tuition. With Tuition 0, Normal leads to the
 * story; with 1 it leads to the SkinMode world map.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 2-4: the main menu, the story and the settings, played through typed commands.</summary>
public class MenuTests
{
    private static string ToMainMenu(int tuition = 0)
    {
        Fresh.Start();
        // The screen text is captured before Tuition is written, so the pref affects only later
        // clicks.
        string screen = Commands.Run("wait 5");
        PlayerPrefs.SetInt("Tuition", tuition);
        return screen;
    }

    [Fact]
    public void NormalOpensTheStoryOnAFirstRun()
    {
        ToMainMenu();
        string screen = Commands.Run("click Normal");
        Assert.Equal("Story", Application.loadedLevelName);
        Assert.Contains("GUITexture Story: tex_Story[0]", screen);
    }

    [Fact]
    public void NormalOpensTheWorldMapOnceTheStoryIsSeen()
    {
        ToMainMenu(1);
        Commands.Run("click Normal");
        Assert.Equal("SkinMode", Application.loadedLevelName);
    }

    [Fact]
    public void ClassicalOpensTheClassicalMenu()
    {
        ToMainMenu();
        Commands.Run("click Classical");
        Assert.Equal("MainMenu_Classical", Application.loadedLevelName);
    }

    [Fact]
    public void SoundButtonTurnsTheMusicOffAndOnAgain()
    {
        ToMainMenu();
        var music = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
        // The first click shows the wind-click texture, clears SoundOn and mutes the
        // BackgroundMusic source to volume 0. The second click restores both.
        Assert.Contains("texSound_WindClick", Commands.Run("click Sound"));
        Assert.False(Globle_Menu.SoundOn);
        Assert.Equal(0, music.volume);
        Commands.Run("click Sound");
        Assert.True(Globle_Menu.SoundOn);
        Assert.Equal(1, music.volume);
    }

    [Fact]
    public void OnTheDeviceTheTestKeyWipesNoProgress()
    {
        // Device path: the c key must leave the Tuition pref at 1.
        Application.isEditor = false;
        try
        {
            ToMainMenu(1);
            Commands.Run("key c");
            Assert.Equal(1, PlayerPrefs.GetInt("Tuition"));
        }
        finally { Application.isEditor = true; }
    }

    [Fact]
    public void StoryTurnsPagesShowsTheTipLateAndEndsOnTheWorldMap()
    {
        ToMainMenu();
        Commands.Run("click Normal");
        // The "tap to continue" tip is absent at 2 s and present by 3.5 s. Turning to page [1]
        // hides it again.
        Assert.DoesNotContain("tap to continue", Commands.Run("wait 2"));
        Assert.Contains("tap to continue", Commands.Run("wait 1.5"));
        string screen = Commands.Run("click texVirtualShopButton");
        Assert.Contains("tex_Story[1]", screen);
        Assert.DoesNotContain("tap to continue", screen);
        // Two more taps stay in Story, and the fourth tap leaves for SkinMode.
        Commands.Run("click texVirtualShopButton");
        Commands.Run("click texVirtualShopButton");
        Assert.Equal("Story", Application.loadedLevelName);
        Commands.Run("click texVirtualShopButton");
        Assert.Equal("SkinMode", Application.loadedLevelName);
    }

    [Fact]
    public void SkipLeavesTheStoryForTheWorldMap()
    {
        ToMainMenu();
        Commands.Run("click Normal");
        Commands.Run("click Skip");
        Assert.Equal("SkinMode", Application.loadedLevelName);
    }

    [Fact]
    public void ApplyWritesTheSlidersIntoGlobleAndBackDiscardsThem()
    {
        ToMainMenu();
        Globle.g_Sensibility = 0.8f;
        Commands.Run("click SETTING");
        Assert.Equal("Setting", Application.loadedLevelName);
        // This click raises sensitivity by 1.0, from 0.8 to 1.8. BACK must drop the change and
        // APPLY must keep it.
        Commands.Run("click 192 40");
        Commands.Run("click BACK");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(0.8f, Globle.g_Sensibility);

        Commands.Run("click SETTING");
        Commands.Run("click 192 40");
        Commands.Run("click APPLY");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Equal(1.8f, Globle.g_Sensibility, 3);
    }

    [Fact]
    public void DefaultPutsTheSlidersBack()
    {
        ToMainMenu();
        Commands.Run("click SETTING");
        Commands.Run("click 192 40");
        // The slider label shows two decimals, "1.80". Default must return sensitivity to 0.8 and
        // g_PlayerNormal to 3.0 once applied.
        Assert.Contains("\"1.80\"", Commands.Run("look"));
        Commands.Run("click Default");
        Commands.Run("click APPLY");
        Assert.Equal(0.8f, Globle.g_Sensibility, 3);
        Assert.Equal(3.0f, Globle.g_PlayerNormal, 3);
    }
}
