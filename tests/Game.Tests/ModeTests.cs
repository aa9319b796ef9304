/*
 * Tests Fun mode in Level_06, where the player object carries a FunModePlayer that eats cakes from
 * a BulletEmitter_06 on CakeEmitter, and Classical mode, which counts down, has one life and ranks
 * survive times. Both modes reuse PlayIn, QuietIn, Shoot and WaitForGameOver from LevelTests.
 * Fun-mode tests often switch off CakeEmitter and BulletEmitter so that only the objects placed by
 * hand act.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 and 11: Fun mode (Level_06) and Classical mode.</summary>
public class ModeTests
{
    private static GameObject Player { get { return LevelTests.Player; } }

    /// <summary>A cake placed on the princess once it has started.</summary>
    private static void Feed(GameObject prefab)
    {
        // Spawned high at (0, 8, 0) and moved onto the princess only after its first frame, so
        // that whatever the cake does on start cannot undo the move.
        var cake = (GameObject)Object.Instantiate(prefab, new Vector3(0, 8, 0), Quaternion.identity);
        Commands.Frames(1);
        cake.transform.position = Player.transform.position;
        Commands.Frames(1);
    }

    [Fact]
    public void FunModeFeedsThePrincessUntilBulletsEndItInItsTable()
    {
        LevelTests.PlayIn("Level_06");
        // After 10 s of play, some cakes must have been eaten. Cakes then stop so bullets alone
        // end the game: FunModePlayer.Lives reaches 0, the score fills Score_Princess_01, and Quit
        // goes to MainMenu rather than a chapter menu.
        Commands.Run("wait 10");
        Assert.True(Globle.EatCakeNumber > 0);
        Assert.True(Globle.CurrentCakeCount > 0);
        GameObject.Find("CakeEmitter").SetActive(false);
        LevelTests.WaitForGameOver();
        Assert.Equal(0, FunModePlayer.Lives);
        Assert.Equal(Globle.Score, PlayerPrefs.GetInt("Score_Princess_01"));
        Commands.Run("click Quit_texture");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void ACakeGrowsThePrincessAndTimeShrinksHer()
    {
        LevelTests.PlayIn("Level_06");
        var cakes = GameObject.Find("CakeEmitter");
        // Cake_01 is read before CakeEmitter is switched off. Both emitters stop and any cakes
        // left are destroyed before the 5 s wait.
        var prefab = cakes.GetComponent<BulletEmitter_06>().Cake_01;
        cakes.SetActive(false);
        GameObject.Find("BulletEmitter").SetActive(false);
        foreach (var cake in GameObject.FindGameObjectsWithTag("Cake")) Object.Destroy(cake);
        Commands.Run("wait 5");
        var princess = Player.GetComponent<FunModePlayer>();
        int size = FunModePlayer.BigSize, count = Globle.CurrentCakeCount;
        Feed(prefab);
        // One cake raises BigSize by one, lowers CurrentCakeCount by one and sets the thin model's
        // scale to PrincessScaleVec2. After 4.1 s BigSize is back where it started.
        Assert.Equal(size + 1, FunModePlayer.BigSize);
        Assert.Equal(count - 1, Globle.CurrentCakeCount);
        Assert.Equal(princess.PrincessScaleVec2, princess.PrincessModel_thin.transform.localScale);
        Commands.Run("wait 4.1");
        Assert.Equal(size, FunModePlayer.BigSize);
    }

    [Fact]
    public void ASpecialCakeBurstEndsAndTheNormalCakesComeBack()
    {
        LevelTests.QuietIn("Level_06");
        bool special = false, back = false;
        // Samples bulletType every 0.5 s for up to 60 s. A value starting "cake0" other than
        // "cake01" marks a special burst. The first later sample outside that pattern sets back.
        for (int i = 0; i < 120 && !back; i++)
        {
            Commands.Run("wait 0.5");
            if (Globle.bulletType.StartsWith("cake0") && Globle.bulletType != "cake01") special = true;
            else back = special;
        }
        Assert.True(back);
    }

    [Fact]
    public void AHitTakesHpAndTheBarFollows()
    {
        LevelTests.QuietIn("Level_06");
        // Cakes are stopped so that a cake cannot change HP during the check.
        GameObject.Find("CakeEmitter").SetActive(false);
        var blood = GameObject.Find("Blood").transform;
        float full = blood.localScale.x;
        int lives = FunModePlayer.Lives;
        LevelTests.Shoot();
        Assert.Equal(lives - 1, FunModePlayer.Lives);
        // The bar's x scale must equal full × (lives − 1) × 0.1. For example, full = 2 and lives =
        // 10 give 2 × 9 × 0.1 = 1.8.
        Assert.Equal(full * (lives - 1) * 0.1f, blood.localScale.x, 4);
    }

    [Fact]
    public void ClassicalCountsDownAndOneHitEndsItInTheSurviveTable()
    {
        Fresh.Scene("ClassicalLevel");
        // The countdown in game time: Two by 1.2 s, One by 2.2 s, Go by 3.2 s. Play then starts
        // with one life.
        Assert.Contains("GUITexture Gravity: TwoTexture", Commands.Run("wait 1.2"));
        Assert.Contains("GUITexture Gravity: OneTexture", Commands.Run("wait 1"));
        Assert.Contains("GUITexture Gravity: GoTexture", Commands.Run("wait 1"));
        Assert.Equal(1, global::Player.Lives);
        LevelTests.WaitForGameOver();
        Assert.Equal(0, global::Player.Lives);
        // The survive time itself, stored as a float, is the score in Score_Classical_01.
        Assert.Equal(global::Player.surviveTime, PlayerPrefs.GetFloat("Score_Classical_01"));
        // A click at 240,60 after game over must not open calibration or pause. A click at 400,260
        // opens HighScore_Classical, which shows the time to two decimals, and a click at 240,160
        // leaves for MainMenu_Classical.
        Assert.DoesNotContain("Position_01_texture", Commands.Run("click 240 60"));
        Assert.False(Globle.bPause);
        Commands.Run("click 400 260");
        Assert.Equal("HighScore_Classical", Application.loadedLevelName);
        Assert.Contains(global::Player.surviveTime.ToString("f2"), Commands.Run("wait 0.5"));
        Commands.Run("click 240 160");
        Assert.Equal("MainMenu_Classical", Application.loadedLevelName);
    }

    [Fact]
    public void ClassicalQuitGoesToTheMainMenu()
    {
        LevelTests.PlayIn("ClassicalLevel");
        Globle.GameOverUI = true;
        Commands.Frames(1);
        // The game-over screen is reached by setting the flag by hand. A click at 40,260 must
        // return to MainMenu, not a chapter menu.
        Commands.Run("click 40 260");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TheClassicalTableKeepsSurviveTimesInOrder()
    {
        LevelTests.PlayIn("ClassicalLevel", "Tuition", 1);
        // Rows start at 50, 30, 20. Inserting 40 gives 50, 40, 30, 20, and 10 then fills the fifth
        // row, so the table stays in descending order.
        PlayerPrefs.SetFloat("Score_Classical_01", 50);
        PlayerPrefs.SetFloat("Score_Classical_02", 30);
        PlayerPrefs.SetFloat("Score_Classical_03", 20);
        global::Player.surviveTime = 40;
        Player.SendMessage("UpdateHighScore");
        global::Player.surviveTime = 10;
        Player.SendMessage("UpdateHighScore");
        var rows = new float[5];
        for (int i = 0; i < 5; i++) rows[i] = PlayerPrefs.GetFloat("Score_Classical_0" + (i + 1));
        Assert.Equal(new float[] { 50, 40, 30, 20, 10 }, rows);
    }
}
