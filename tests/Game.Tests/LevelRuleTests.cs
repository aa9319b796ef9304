/*
 * Checks the rules that belong to Level_02 to Level_05 and to key pickup, using the helpers in
 * LevelTests. PlayIn or QuietIn loads a level from a fresh start. Each test then places prefabs or
 * bullets by hand and steps single frames with Commands.Frames before it reads the statics on
 * Globle and Player or the prefs. Those static counters start from their first-start values only
 * because Fresh puts them back before every scene.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 9: levels 02 to 05, each to its own table, and each level's own rule; the keys.</summary>
public class LevelRuleTests
{
    private static GameObject Player { get { return LevelTests.Player; } }

    /// <summary>
    /// Each row gives a level, the prefs key of that level's first high-score row, and the chapter
    /// menu its Quit button must load. Prefs start empty, so any positive score from the unattended
    /// game must land in row one.
    /// </summary>
    [Theory]
    [InlineData("Level_02", "Score_Plane_01", "MainMenu_02")]
    [InlineData("Level_03", "Score_Zombie_01", "MainMenu_03")]
    [InlineData("Level_04", "Score_Fish_01", "MainMenu_04")]
    [InlineData("Level_05", "Score_Ninja_01", "MainMenu_05")]
    public void ASeededGameEndsInItsOwnTableAndQuitsToItsChapterMenu(string level, string table, string menu)
    {
        LevelTests.PlayIn(level);
        LevelTests.WaitForGameOver();
        Assert.True(Globle.Score > 0);
        Assert.Equal(Globle.Score, PlayerPrefs.GetInt(table));
        Commands.Run("click Quit_texture");
        Assert.Equal(menu, Application.loadedLevelName);
    }

    [Fact]
    public void ThePlaneBanksAsItTurns()
    {
        // The plane is turned by holding right. After 0.5 s it must be past x = 1, and its right
        // axis must have a z part of 0.5, compared rounded to one decimal place, which is how the
        // bank shows.
        LevelTests.QuietIn("Level_02");
        Commands.Run("hold right");
        Commands.Run("wait 0.5");
        Assert.True(Player.transform.position.x > 1);
        Assert.Equal(0.5f, Player.transform.right.z, 1);
    }

    [Fact]
    public void OnlyThePlayerChargesARainbowOrLeavesADodgingOne()
    {
        LevelTests.QuietIn("Level_02");
        // The cloud emitter is switched off so the two clouds placed by hand are the only ones.
        // GetComponent still works on the inactive object.
        var clouds = GameObject.Find("CloudEmiiter");
        clouds.SetActive(false);
        var emitter = clouds.GetComponent<CloudEmiiter>();
        // The normal Cloud goes at x = -5 and the DodgingCloud at x = 5. Each one's Rainbow sits
        // on a child object, which is why GetComponentInChildren is used.
        var rainbow = (Rainbow)((GameObject)Object.Instantiate(emitter.Cloud, new Vector3(-5, 0, 0), Quaternion.identity)).GetComponentInChildren(typeof(Rainbow));
        var dodging = (Rainbow)((GameObject)Object.Instantiate(emitter.DodgingCloud, new Vector3(5, 0, 0), Quaternion.identity)).GetComponentInChildren(typeof(Rainbow));
        var bullet = LevelTests.Bullet();
        // A bullet inside the normal cloud must not set PlayerEnter, because only the player
        // charges a rainbow.
        bullet.transform.position = rainbow.transform.position;
        Commands.Frames(1);
        Assert.False(rainbow.PlayerEnter);

        // Moving the player into the dodging cloud grants invincibility after one frame.
        Player.transform.position = dodging.transform.position;
        Commands.Frames(1);
        Assert.True(global::Player.invincibility);
        // A bullet enters just above the dodging rainbow (0.65 up) and then moves away. It must
        // not count as the player leaving, so invincibility still holds afterwards.
        bullet.transform.position = dodging.transform.position + new Vector3(0, 0.65f, 0);
        Commands.Frames(1);
        bullet.transform.position = new Vector3(0, 5, 0);
        Commands.Frames(1);
        Assert.True(global::Player.invincibility);
    }

    [Fact]
    public void ThePailTakesAHitInsteadOfALifeAndASlowBulletCostsTwo()
    {
        // QuietIn gives Level_03 five lives, so a slow bullet that costs two leaves 3.
        LevelTests.QuietIn("Level_03");
        LevelTests.Shoot(slow: true);
        Assert.Equal(3, global::Player.Lives);
        // Waits out the 2.1 s after a hit during which further hits are ignored, so the next hit
        // counts.
        Commands.Run("wait 2.1");
        var items = GameObject.Find("ItemEmiiter").GetComponent<ItemEmiiter_03>();
        // With the defense item picked up (Item_Metal), a normal hit leaves Lives at 3 and must
        // leave Metal_HP at 3.
        Object.Instantiate(items.Item_Player_Defense, Player.transform.position, Quaternion.identity);
        Commands.Frames(1);
        Assert.True(global::Player.Item_Metal);
        LevelTests.Shoot();
        Assert.Equal(3, global::Player.Lives);
        Assert.Equal(3, Globle.Metal_HP);
    }

    [Fact]
    public void ABubbleBoxesThePlayerAndSlowsIt()
    {
        LevelTests.QuietIn("Level_04");
        var player = Player.GetComponent<Player>();
        var bubbles = GameObject.Find("BubbleEmitter").GetComponent<BubbleEmitter>();
        Object.Instantiate(bubbles.Bubble, Player.transform.position, Quaternion.identity);
        // Boxing takes two frames. The boxed speed is a quarter of the normal speed: for example,
        // a normal speed of 4 gives 1.
        Commands.Frames(2);
        Assert.True(player.bBoxed);
        Assert.Equal(player.PlayerNormalSpeed / 4, player.PlayerSpeed);
    }

    [Fact]
    public void TheBladeBlocksABullet()
    {
        LevelTests.QuietIn("Level_05");
        var bullet = LevelTests.Bullet();
        // A bullet placed on the Blade must be blocked within two frames. Block counts 1, the
        // bullet object is destroyed (a destroyed object reads as false), and no life is lost.
        bullet.transform.position = GameObject.Find("Blade").transform.position;
        Commands.Frames(2);
        Assert.Equal(1, Globle.Block);
        Assert.False(bullet);
        Assert.Equal(3, global::Player.Lives);
    }

    [Fact]
    public void AKeyIsWonAndSavedAndTheLastOneUnlocksThePrincess()
    {
        // Keys 02 to 05 are already saved in prefs, so Key_01 is the last one. Winning it must
        // also set LockedPrincess.
        LevelTests.QuietIn("Level_01", "Key_02", 1, "Key_03", 1, "Key_04", 1, "Key_05", 1);
        // CreateKey is sent by message, and its spawn is found under the name Instantiate gives a
        // copy, "Key_01(Clone)".
        GameObject.Find("ItemEmiiter").SendMessage("CreateKey");
        var key = GameObject.Find("Key_01(Clone)");
        Assert.NotNull(key);
        Player.transform.position = key.transform.position;
        Commands.Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Key_01"));
        Assert.Equal(1, PlayerPrefs.GetInt("LockedPrincess"));
        // Once Key_01 is saved, a second CreateKey must spawn nothing, so a won key is never
        // offered again.
        GameObject.Find("ItemEmiiter").SendMessage("CreateKey");
        Assert.Null(GameObject.Find("Key_01(Clone)"));
    }

    [Fact]
    public void Level03sKeyComesFromItsOwnItemEmitter()
    {
        // Level_03 has an ItemEmiiter_03 rather than ItemEmiiter, yet the same CreateKey message
        // must spawn that level's own Key_03.
        LevelTests.QuietIn("Level_03");
        GameObject.Find("ItemEmiiter").SendMessage("CreateKey");
        Assert.NotNull(GameObject.Find("Key_03(Clone)"));
    }
}
