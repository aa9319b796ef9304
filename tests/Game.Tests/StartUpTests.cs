/*
 * Drives the game with text commands and checks its scenes, screen output and saved preferences
 * during startup; tests run one at a time because they share global engine state such as the
 * loaded level and the time scale.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartUpTests
{
    [Fact]
    public void StartsAtTheLogoAndReachesTheMainMenuWithItsButtons()
    {
        Fresh.Start();
        Assert.Equal("Logo", Application.loadedLevelName);
        // The returned screen text is what the loading and menu checks below search.
        string screen = Commands.Run("wait 10");
        Assert.Contains("-- Loading loaded", screen);
        Assert.Contains("GUITexture Loading: loading", screen);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.Contains("texNormal_Wind", screen);
        Assert.Contains("texClassical_Wind", screen);
        Assert.Contains("texSound_Wind", screen);
        Assert.Contains("\"SETTING\"", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("isFirstPosition"));
    }
}

public class EngineRuleTests
{
    [Fact]
    public void WaitForSecondsCountsScaledTimeSoAPausedGameWaits()
    {
        Fresh.Start();
        Commands.Frames(1);
        // At zero time scale the five-second wait must leave the game on Logo.
        Time.timeScale = 0;
        Commands.Run("wait 5");
        Assert.Equal("Logo", Application.loadedLevelName);
        Time.timeScale = 1;
        Commands.Run("wait 2.1");
        Assert.Equal("Loading", Application.loadedLevelName);
    }
}
