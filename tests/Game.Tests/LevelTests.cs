/*
 * Plays Level_01, and some tests other levels, through typed commands, and supplies the helpers
 * that LevelRuleTests and ModeTests reuse. PlayIn starts fresh through Fresh.Scene and waits past
 * the start countdown. QuietIn then stops the bullet emitter, destroys the bullets already flying,
 * waits past the hit window and resets Score and Lives, so only hits placed by hand occur. QuietIn
 * also keeps the level's BulletEmitter_01 in s_Bullets, which Bullet and Shoot read, so those two
 * must follow a QuietIn call in the same test. Assertions read game statics, PlayerPrefs and the
 * screen text that Commands.Run returns.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 8 and 12-15: playing Level_01, pause, game over, the high-score table and the achievement window.</summary>
public class LevelTests
{
    /// <summary>
    /// Looked up by name on every access, so after a restart or scene load it refers to the new
    /// scene's player.
    /// </summary>
    internal static GameObject Player { get { return GameObject.Find("Player"); } }

    /// <summary>A level loaded and its countdown over.</summary>
    internal static void PlayIn(string level, params object[] prefs)
    {
        Fresh.Scene(level, prefs);
        // The countdown ends between 2.5 s and 3.5 s (see the first Level_01 test), so 3.5 s puts
        // the game in play.
        Commands.Run("wait 3.5");
    }

    private static void Play(params object[] prefs) { PlayIn("Level_01", prefs); }

    /// <summary>Play with the emitter stopped and its bullets gone, once any hit window has passed.</summary>
    internal static void QuietIn(string level, params object[] prefs)
    {
        PlayIn(level, prefs);
        var emitter = GameObject.Find("BulletEmitter");
        // Taken before the emitter is switched off, because GameObject.Find skips inactive objects
        // and later lookups would fail.
        s_Bullets = emitter.GetComponent<BulletEmitter_01>();
        emitter.SetActive(false);
        foreach (var bullet in GameObject.FindGameObjectsWithTag("Bullet")) Object.Destroy(bullet);
        // Waits out the 2.1 s no-hit window in case a bullet struck during the countdown. Then
        // Lives is set to the start values other tests count down from: 5 on Level_03 and 3
        // elsewhere.
        Commands.Run("wait 2.1");
        Globle.Score = 0;
        global::Player.Lives = level == "Level_03" ? 5 : 3;
    }

    private static void Quiet(params object[] prefs) { QuietIn("Level_01", prefs); }

    private static BulletEmitter_01 s_Bullets;

    internal static void WaitForGameOver()
    {
        // Polls in 5 s steps, at most 60 times (300 s of game time), and stops as soon as
        // GameOverUI is set. The assert fails if it never is.
        for (int i = 0; i < 60 && !Globle.GameOverUI; i++) Commands.Run("wait 5");
        Assert.True(Globle.GameOverUI);
    }

    /// <summary>A bullet from the level's emitter, away from the player until it has started.</summary>
    internal static GameObject Bullet(bool slow = false)
    {
        // A new bullet moves itself to a screen edge on its first frame (see
        // EachBulletEntersAtAnEdge). It is therefore spawned at (0, 5, 0), away from the player,
        // and stepped one frame before callers move it.
        var bullet = (GameObject)Object.Instantiate(slow ? s_Bullets.Bullet_SlowSpeed : s_Bullets.Bullet_Normal, new Vector3(0, 5, 0), Quaternion.identity);
        Commands.Frames(1);
        return bullet;
    }

    /// <summary>A bullet placed on the player just before a frame.</summary>
    internal static void Shoot(bool slow = false)
    {
        var bullet = Bullet(slow);
        // Moved only after that first frame so the move is kept. The next frame then registers the
        // hit.
        bullet.transform.position = Player.transform.position;
        Commands.Frames(1);
    }

    [Fact]
    public void ASeededGameHeldStillEndsAndItsScoreLandsInTheTable()
    {
        Fresh.Scene("Level_01");
        // The countdown is traced in game time: "ready" at 1 s, "GoTexture" at 2.5 s, and by 3.5 s
        // FinishGravity is set and the Gravity object is gone.
        Assert.Contains("GUITexture Gravity: ready", Commands.Run("wait 1"));
        Assert.Equal(0, Globle.Score);
        Assert.Contains("GUITexture Gravity: GoTexture", Commands.Run("wait 1.5"));
        Commands.Run("wait 1");
        Assert.True(Globle.FinishGravity);
        Assert.Null(GameObject.Find("Gravity"));
        WaitForGameOver();
        Assert.Equal(0, global::Player.Lives);
        Assert.True(Globle.Score > 0);
        // Prefs started empty, so the score fills row one of the Mogu table and row two stays 0.
        Assert.Equal(Globle.Score, PlayerPrefs.GetInt("Score_Mogu_01"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score_Mogu_02"));
        // NEW RECORD blinks, 61 frames on and 61 off, so one of two looks 61 frames apart shows it.
        string screen = Commands.Run("look") + Commands.Run("wait 1.0167");
        Assert.Contains("\"GAME OVER\"", screen);
        Assert.Contains("\"NEW RECORD\"", screen);
    }

    [Fact]
    public void HeldArrowKeysMoveThePlayerUpToItsBound()
    {
        Play();
        Commands.Run("hold right");
        // Four seconds of holding right must take the player to g_X_Max_Player_Normal, to three
        // decimals, and no further.
        Commands.Run("wait 4");
        Assert.Equal(Globle.g_X_Max_Player_Normal, Player.transform.position.x, 3);
        Commands.Run("release right");
        Commands.Run("hold down");
        Commands.Run("wait 0.5");
        Assert.True(Player.transform.position.y < -1);
    }

    [Fact]
    public void OnTheDeviceTiltMovesThePlayer()
    {
        // Turns off the editor flag so the game takes its device input path, which reads the tilt.
        // The finally block turns it back on so later tests get the editor path.
        Application.isEditor = false;
        try
        {
            Play();
            Commands.Run("tilt 0 -0.5 -0.8");
            Commands.Run("wait 0.5");
            Assert.True(Player.transform.position.x > 1);
        }
        finally { Application.isEditor = true; }
    }

    [Fact]
    public void ABulletTakesALifeButNoneWhileInvincible()
    {
        Quiet();
        // The first hit takes one life and sets GetHit. A second hit straight after costs nothing.
        Shoot();
        Assert.Equal(2, global::Player.Lives);
        Assert.True(global::Player.GetHit);
        Shoot();
        Assert.Equal(2, global::Player.Lives);
        Commands.Run("wait 2.1");
        var items = GameObject.Find("ItemEmiiter").GetComponent<ItemEmiiter>();
        // After the no-hit window, the invincibility item is picked up. A hit then costs no life
        // and instead adds 10 to Additional_Score.
        Object.Instantiate(items.Item_Player_Invincibility, Player.transform.position, Quaternion.identity);
        Commands.Frames(1);
        Assert.True(global::Player.Get_ItemInvincibilityTime);
        Shoot();
        Assert.Equal(2, global::Player.Lives);
        Assert.Equal(10, Globle.Additional_Score);
    }

    [Theory]
    [InlineData("Level_01")]
    [InlineData("Level_02")]
    public void EachBulletEntersAtAnEdgeTheTopOneIncluded(string level)
    {
        QuietIn(level);
        bool top = false;
        // QuietIn has set s_Bullets for this level. Twenty bullets are spawned at the centre, and
        // after one frame each must sit more than 4.4 from it. At least one must land on the top
        // edge: y above 4.4 and |x| under 7.4.
        for (int i = 0; i < 20; i++)
        {
            var bullet = (GameObject)Object.Instantiate(s_Bullets.Bullet_Normal, Vector3.zero, Quaternion.identity);
            Commands.Frames(1);
            var at = bullet.transform.position;
            Assert.True(at.magnitude > 4.4f, at.ToString());
            top |= at.y > 4.4f && Mathf.Abs(at.x) < 7.4f;
        }
        Assert.True(top);
    }

    [Fact]
    public void ABulletThatPassesCloseCountsAWonderful()
    {
        // The Wonderful pref, which ShopTests also spend as coins, starts at 5. A bullet passing
        // one unit beside the player and then leaving must count once: Wonderful becomes 1, the
        // score rises by at least 100 and the pref becomes 6.
        Quiet("Wonderful", 5);
        var bullet = Bullet();
        int score = Globle.Score;
        bullet.transform.position = Player.transform.position + new Vector3(1, 0, 0);
        Commands.Frames(1);
        bullet.transform.position = new Vector3(0, 5, 0);
        Commands.Frames(1);
        Assert.Equal(1, Globle.Wonderful);
        Assert.True(Globle.Score >= score + 100);
        Assert.Equal(6, PlayerPrefs.GetInt("Wonderful"));
    }

    [Fact]
    public void OwnedItemsComeFromTheEmitterAndActWhenPickedUp()
    {
        // With the three Level_01 items owned in prefs, the emitter may spawn them. The loop polls
        // every 0.5 s for up to 20 s for any object with one of their tags.
        Quiet("Item_01_Level_01", 1, "Item_02_Level_01", 1, "Item_03_Level_01", 1);
        GameObject item = null;
        for (int i = 0; i < 40 && item == null; i++)
        {
            Commands.Run("wait 0.5");
            item = GameObject.FindWithTag("Player_HighSpeed") ?? GameObject.FindWithTag("Player_Invincibility") ?? GameObject.FindWithTag("Player_SlowSpeed");
        }
        Assert.NotNull(item);
        int items = Globle.getItem;
        Player.transform.position = item.transform.position;
        Commands.Frames(1);
        // Walking onto the item must raise getItem by one and set one of the three item flags.
        Assert.Equal(items + 1, Globle.getItem);
        Assert.True(global::Player.Item_Player_HighSpeed || global::Player.Get_ItemInvincibilityTime || global::Player.Get_ItemPlayerSlow);
    }

    [Fact]
    public void ATapPausesOnlyAfterTheCountdownAndResumeRestartsTime()
    {
        Fresh.Scene("Level_01");
        // A tap during the countdown must not pause. After 3.1 s the same tap does.
        Commands.Run("click Pause_texture");
        Assert.False(Globle.bPause);
        Commands.Run("wait 3.1");
        Commands.Run("click Pause_texture");
        Assert.True(Globle.bPause);
        float paused = Time.time;
        int score = Globle.Score;
        // While paused, two seconds of waiting must leave Time.time and the score unchanged.
        // texRotationLeft resumes, after which time runs again.
        Commands.Run("wait 2");
        Assert.Equal(paused, Time.time);
        Assert.Equal(score, Globle.Score);
        Commands.Run("click texRotationLeft");
        Assert.False(Globle.bPause);
        Commands.Run("wait 1");
        Assert.True(Time.time > paused + 0.9f);
    }

    [Fact]
    public void PauseRestartReloadsTheLevelAndQuitGoesToItsChapterMenu()
    {
        Play();
        Commands.Run("click Pause_texture");
        Commands.Run("wait 0.5");
        // Restart reloads Level_01 and clears FinishGravity, so the countdown runs again. That is
        // why 3.1 s pass before the next pause.
        Commands.Run("click Restart_texture");
        Assert.Equal("Level_01", Application.loadedLevelName);
        Assert.False(Globle.FinishGravity);
        Commands.Run("wait 3.1");
        Commands.Run("click Pause_texture");
        Commands.Run("wait 0.5");
        Commands.Run("click Quit_texture");
        Assert.Equal("MainMenu_01", Application.loadedLevelName);
    }

    [Fact]
    public void CalibrationPresetsWriteTheTiltBaseAndSetUsesTheHeldTilt()
    {
        Play();
        Commands.Run("click Pause_texture");
        // Preset 01 writes -0.6 to g_AccelerationBaseX and stores 1 in the Position pref.
        Commands.Run("click Position_01_texture");
        Assert.Equal(-0.6f, Globle.g_AccelerationBaseX);
        Assert.Equal(1, PlayerPrefs.GetInt("Position"));
        // Preset 03 shows the set button and spawns a Bullet_PositionSetting. Set saves the held
        // tilt's y (0.2) as Position_03_Y. Done ends calibration and removes that object.
        Assert.Contains("PositionSet_texture", Commands.Run("click Position_03_texture"));
        Assert.NotNull(GameObject.Find("Bullet_PositionSetting(Clone)"));
        Commands.Run("tilt 0.1 0.2 -0.9");
        Commands.Run("click PositionSet_texture");
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("Position_03_Y"), 3);
        Commands.Run("click PositionDone_texture");
        Assert.False(Globle.bPositionSetting);
        Assert.Null(GameObject.Find("Bullet_PositionSetting(Clone)"));
    }

    [Fact]
    public void OpeningAndClosingCalibrationPutsLevel06sBackgroundBack()
    {
        PlayIn("Level_06");
        var background = GameObject.Find("PositionSetting_Background").transform;
        Commands.Run("click Pause_texture");
        Commands.Run("click Position_03_texture");
        Commands.Run("click PositionDone_texture");
        // In Level_06, opening and closing calibration must leave the background at y = 0.
        Assert.Equal(0, background.position.y, 3);
    }

    [Fact]
    public void TheTableTakesANewScoreByTheCodesRule()
    {
        // The table starts at 500, 400, 300, 200, 100 and Position_Score is counted from 0. A new
        // 300 ties row three and goes below it at index 3, pushing 100 out. 50 is too low, so it
        // gives -1 and changes nothing. 900 goes to index 0 and pushes 200 out.
        Play("Score_Mogu_01", 500, "Score_Mogu_02", 400, "Score_Mogu_03", 300, "Score_Mogu_04", 200, "Score_Mogu_05", 100);
        Globle.Score_Mogu = 300;
        Player.SendMessage("UpdateHighScore");
        Assert.Equal(3, Globle.Position_Score);
        Assert.Equal(new[] { 500, 400, 300, 300, 200 }, Table());
        Globle.Score_Mogu = 50;
        Player.SendMessage("UpdateHighScore");
        Assert.Equal(-1, Globle.Position_Score);
        Assert.Equal(new[] { 500, 400, 300, 300, 200 }, Table());
        Globle.Score_Mogu = 900;
        Player.SendMessage("UpdateHighScore");
        Assert.Equal(0, Globle.Position_Score);
        Assert.Equal(new[] { 900, 500, 400, 300, 300 }, Table());
    }

    private static int[] Table()
    {
        var rows = new int[5];
        for (int i = 0; i < 5; i++) rows[i] = PlayerPrefs.GetInt("Score_Mogu_0" + (i + 1));
        return rows;
    }

    [Fact]
    public void GameOverPaysCoinsAndLeadsToTheTableWhichBlinksTheNewRow()
    {
        // Row one holds 1,000,000, so a score of 20 lands at index 1 and no NEW RECORD shows.
        // DestroyShip pays one coin here, taking Wonderful from 7 to 8.
        Quiet("Wonderful", 7, "Score_Mogu_01", 1000000);
        Globle.Score = 20;
        global::Player.surviveTime = 25;
        Player.GetComponent<Player>().DestroyShip();
        Assert.Equal(8, PlayerPrefs.GetInt("Wonderful"));
        Assert.Equal(1, Globle.Position_Score);
        // The game-over screen is brought up by setting GameOverUI by hand and stepping one frame.
        Globle.GameOverUI = true;
        Commands.Frames(1);
        Assert.DoesNotContain("NEW RECORD", Commands.Run("look"));
        Commands.Run("click texHighScore");
        Assert.Equal("LocalHighScore_01", Application.loadedLevelName);
        string table = Commands.Run("look");
        Assert.Contains("\"1000000\"", table);
        Assert.Contains("\"5th\"", table);
        // The new second row blinks: its label shows at 0.5 s and is gone 0.3 s later.
        Assert.Contains("\"2nd\"", Commands.Run("wait 0.5"));
        Assert.DoesNotContain("\"2nd\"", Commands.Run("wait 0.3"));
        Commands.Run("click 240 160");
        Assert.Equal("MainMenu_01", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverRestartReplaysAndQuitGoesToTheChapterMenu()
    {
        Play();
        // Restart must reload Level_01 with GameOverUI cleared. The flag is then set again by hand
        // to reach Quit.
        Globle.GameOverUI = true;
        Commands.Frames(1);
        Commands.Run("click Restart_texture");
        Assert.Equal("Level_01", Application.loadedLevelName);
        Assert.False(Globle.GameOverUI);
        Globle.GameOverUI = true;
        Commands.Frames(1);
        Commands.Run("click Quit_texture");
        Assert.Equal("MainMenu_01", Application.loadedLevelName);
    }

    [Fact]
    public void SurvivingThirtySecondsShowsTheAchievementWindowForItsTime()
    {
        Play();
        // Setting surviveTime to 30 must bring up the "survive 30" window within 0.1 s, and the
        // window must be gone 3.1 s later.
        global::Player.surviveTime = 30;
        Globle.Score = 0;
        Assert.Contains("\"survive 30\"", Commands.Run("wait 0.1"));
        Assert.DoesNotContain("survive 30", Commands.Run("wait 3.1"));
    }
}
