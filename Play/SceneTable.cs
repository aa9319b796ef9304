// The scene table: stands in for the Unity scenes and prefabs, which are not written. For each scene,
// its objects, their scripts, tags and colliders, and the Inspector numbers the scripts need. Art is a
// blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the objects of each scene when that scene loads. Register pairs every name in BuildOrder
/// with a closure that clears s_Made, runs the scene's builder from s_Builders, and then gives each
/// component of each object made during that run a blank art asset in any art field still left
/// empty. The builders create objects through Make and Prefab, which record them in s_Made, and
/// chain Add calls that attach a component and set its fields at once. Stage stores shared objects
/// (music, countdown, explosion, life effect, render) in static fields, so anything that reads
/// those fields has to run after Stage within the same builder.
/// </summary>
public static class SceneTable
{
    /// <summary>Build order: 0 Logo, 1 Loading, 2 SkinMode, then the rest by name.</summary>
    public static readonly string[] BuildOrder =
    {
        "Logo", "Loading", "SkinMode", "ClassicalLevel", "HighScore_Classical",
        "Level_01", "Level_02", "Level_03", "Level_04", "Level_05", "Level_06",
        "LocalHighScore_01", "LocalHighScore_02", "LocalHighScore_03", "LocalHighScore_04", "LocalHighScore_05", "LocalHighScore_06",
        "MainMenu", "MainMenu_01", "MainMenu_02", "MainMenu_03", "MainMenu_04", "MainMenu_05", "MainMenu_06", "MainMenu_Classical",
        "Setting", "Shop", "Story",
    };

    /// <summary>
    /// Keyed by scene name. A name in BuildOrder with no entry here still gets registered and loads
    /// as an empty scene, because Register passes a null builder through.
    /// </summary>
    private static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>
    {
        ["Logo"] = () =>
        {
            // Add returns the GameObject rather than the component, which is what lets the calls
            // chain. Art runs only after the whole builder has finished, so the texture set here
            // stays and is not replaced by a blank.
            Make("Logo").Add<Logo>(s => s.WaitSeconds = 2).Add<GUITexture>(s => s.texture = Blank("logo"));
            Make("InitData").Add<InitData>();
        },
        ["Loading"] = () => Make("Loading").Add<Loading>(s => s.WaitSeconds = 2).Add<GUITexture>(s => s.texture = Blank("loading")),
        ["MainMenu"] = () =>
        {
            Make("Globle").Add<Globle>().Add<Globle_Menu>();
            // music holds the BackgroundMusic GameObject, because Add returns the object. That
            // same object becomes Menu_UI's AudioResource.
            var music = Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
            Make("Menu_UI").Add<AudioSource>().Add<Menu_UI>(s =>
            {
                s.AudioResource = music;
                s.NormalPosition_X = 0.3f; s.NormalPosition_Y = 0.35f; s.NormalWidth = 300; s.NormalHeight = 80;
                s.ClassicalPosition_X = 0.3f; s.ClassicalPosition_Y = 0.55f; s.ClassicalWidth = 300; s.ClassicalHeight = 80;
                s.OpenFeintPosition_X = 0.3f; s.OpenFeintPosition_Y = 0.72f; s.OpenFeintWidth = 300; s.OpenFeintHeight = 80;
                s.SoundPosition_X = 0.85f; s.SoundPosition_Y = 0.05f; s.SoundWidth = 100; s.SoundHeight = 100;
                s.LoadingPosition_Y = 0.4f; s.LoadingWidth = 300; s.LoadingHeight = 80;
            });
            // Menu and isAdShow share one object, so the two scripts see the same GameObject.
            Make("Menu").Add<Menu>().Add<isAdShow>();
        },
        ["Story"] = () =>
        {
            // Four pages are built once. pages[0] is the very instance shown first by the
            // GUITexture and also the first entry of tex_Story.
            var pages = new[] { Blank("tex_Story[0]"), Blank("tex_Story[1]"), Blank("tex_Story[2]"), Blank("tex_Story[3]") };
            // ShowTipTime is set here, and the Story script receives the same array the
            // GUITexture's first page came from.
            Make("Story").Add<GUITexture>(s => s.texture = pages[0]).Add<Story>(s => { s.tex_Story = pages; s.ShowTipTime = 3; });
        },
        ["Setting"] = () => Make("Setting").Add<Setting>(),
        ["SkinMode"] = () =>
        {
            // SkinMode, Shop and the chapter menus carry only Globle_Menu. MainMenu and the levels
            // also add Globle.
            Make("Globle").Add<Globle_Menu>();
            Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
            Make("SkinMode").Add<AudioSource>().Add<isAdShow>().Add<Menu_SkinMod>(s =>
            {
                s.Mushroom_Position_X = 0.05f; s.Mushroom_Position_Y = 0.15f; s.Mushroom_Width = 120; s.Mushroom_Height = 80;
                s.Aircraft_Position_X = 0.35f; s.Aircraft_Position_Y = 0.15f; s.Aircraft_Width = 120; s.Aircraft_Height = 80;
                s.Zombie_Position_X = 0.65f; s.Zombie_Position_Y = 0.15f; s.Zombie_Width = 120; s.Zombie_Height = 80;
                s.sea_Position_X = 0.05f; s.sea_Position_Y = 0.5f; s.sea_Width = 120; s.sea_Height = 80;
                s.Ninja_Position_X = 0.35f; s.Ninja_Position_Y = 0.5f; s.Ninja_Width = 120; s.Ninja_Height = 80;
                s.Princess_Position_X = 0.65f; s.Princess_Position_Y = 0.5f; s.Princess_Width = 120; s.Princess_Height = 80;
                // Each lock's position matches the skin button it sits on: Plane with Aircraft,
                // Zombie with Zombie, Fish with sea, Ninja with Ninja, Princess_Lock with
                // Princess. Mushroom is the only skin that gets no lock.
                s.Lock_Plane_Position_X = 0.35f; s.Lock_Plane_Position_Y = 0.15f; s.Lock_Plane_Width = 30; s.Lock_Plane_Height = 30;
                s.Lock_Zombie_Position_X = 0.65f; s.Lock_Zombie_Position_Y = 0.15f; s.Lock_Zombie_Width = 30; s.Lock_Zombie_Height = 30;
                s.Lock_Fish_Position_X = 0.05f; s.Lock_Fish_Position_Y = 0.5f; s.Lock_Fish_Width = 30; s.Lock_Fish_Height = 30;
                s.Lock_Ninja_Position_X = 0.35f; s.Lock_Ninja_Position_Y = 0.5f; s.Lock_Ninja_Width = 30; s.Lock_Ninja_Height = 30;
                s.Princess_Lock_Position_X = 0.65f; s.Princess_Lock_Position_Y = 0.5f; s.Princess_Lock_Width = 30; s.Princess_Lock_Height = 30;
                s.NormalTip_Aircraft_Width = 300; s.NormalTip_Aircraft_Height = 200;
                // Chained assignment gives all six skins' tips the same X of 0.15, and the next
                // lines give them the same Y of 0.1.
                s.NormalTip_Aircraft_Position_X = s.NormalTip_Fungus_Position_X = s.NormalTip_Zombie_Position_X = 0.15f;
                s.NormalTip_Penguin_Position_X = s.NormalTip_Ninja_Position_X = s.NormalTip_Princess_Position_X = 0.15f;
                s.NormalTip_Aircraft_Position_Y = s.NormalTip_Fungus_Position_Y = s.NormalTip_Zombie_Position_Y = 0.1f;
                s.NormalTip_Penguin_Position_Y = s.NormalTip_Ninja_Position_Y = s.NormalTip_Princess_Position_Y = 0.1f;
                s.NormalTip_Start_Width = 80; s.NormalTip_Start_Height = 40;
                s.NormalTip_Back_Width = 40; s.NormalTip_Back_Height = 30;
                s.NormalTip_SkinModeBack_Position_X = 0.02f; s.NormalTip_SkinModeBack_Position_Y = 0.85f;
                s.NormalTip_SkinModeBack_Width = 80; s.NormalTip_SkinModeBack_Height = 40;
                s.NormalTip_YinZhang_Position_X = 0.4f; s.NormalTip_YinZhang_Position_Y = 0.3f;
                s.NormalTip_YinZhang_Width = 500; s.NormalTip_YinZhang_Height = 500;
                s.Buy_Position_X = 0.6f; s.Buy_Position_Y = 0.7f; s.Buy_Width = 160; s.Buy_Height = 80;
                s.Shop_Position_X = 0.6f; s.Shop_Position_Y = 0.2f; s.Shop_Width = 100; s.Shop_Height = 60;
                s.Number_Width = 30; s.Number_Height = 40;
                s.DiscountWidth = 60; s.DiscountHeight = 60;
                s.Key_texture_Width = 20; s.Key_texture_Height = 20; s.Key_texture_Position_Y = 0.5f;
                // The five key icons sit in one row at Y 0.5, with X rising by 0.05 each step:
                // 0.24, 0.29, 0.34, 0.39, 0.44.
                s.Key01_texture_Position_X = 0.24f; s.Key02_texture_Position_X = 0.29f; s.Key03_texture_Position_X = 0.34f;
                s.Key04_texture_Position_X = 0.39f; s.Key05_texture_Position_X = 0.44f;
            });
        },
        ["MainMenu_01"] = () => ChapterMenu("Level_01", "01"),
        ["MainMenu_02"] = () => ChapterMenu("Level_02", "02"),
        ["MainMenu_03"] = () => ChapterMenu("Level_03", "03"),
        ["MainMenu_04"] = () => ChapterMenu("Level_04", "04"),
        ["MainMenu_05"] = () => ChapterMenu("Level_05", "05"),
        ["MainMenu_06"] = () => ChapterMenu("Level_06", "06"),
        ["MainMenu_Classical"] = () => ChapterMenu("ClassicalLevel", "Classical"),
        ["Level_01"] = () =>
        {
            // items is the ItemEmiiter GameObject. Level passes it on to Player_UI.ItemEmiiter, so
            // it has to exist before Level is called.
            var items = Make("ItemEmiiter").Add<ItemEmiiter>(s =>
            {
                // Item(name, tag): the tag is how the player tells pick-ups apart. Each level's
                // key has its own prefab name but shares the tag "Key".
                s.Item_Player_HighSpeed = Item("Item_Player_HighSpeed", "Player_HighSpeed");
                s.Item_Player_Invincibility = Item("Item_Player_Invincibility", "Player_Invincibility");
                s.Item_Player_SlowSpeed = Item("Item_Player_SlowSpeed", "Player_SlowSpeed");
                s.Item_Key = Item("Key_01", "Key");
            });
            // Level_01, Level_04 and Level_05 all use Item_01 as the player's item script.
            // Level_02 and Level_03 have their own.
            Level<UpdateHighScore_01, Item_01>(items);
            // Emitter comes after Level here. It reads none of Stage's static fields.
            Emitter<Bullet_Normal>();
        },
        ["Level_02"] = () =>
        {
            var items = Make("ItemEmiiter").Add<ItemEmiiter>(s =>
            {
                s.Item_Player_SlowSpeed = Item("Item_Player_SlowSpeed", "Player_SlowSpeed");
                // For this pick-up the prefab name and the tag are the same string,
                // "Player_DestroyBullet".
                s.Item_Player_DestroyBullet = Item("Player_DestroyBullet", "Player_DestroyBullet");
                s.Item_Player_Invincibility = Item("Item_Player_Invincibility", "Player_Invincibility");
                s.Item_Key = Item("Key_02", "Key");
            });
            Level<UpdateHighScore_02, Item_02>(items);
            Emitter<Bullet_Normal_02>();
            // Each cloud prefab carries its own rainbow child, which Cloud builds. The four rates
            // are 6, 5, 4 and 3.
            Make("CloudEmiiter").Add<CloudEmiiter>(s =>
            {
                s.Cloud = Cloud<Cloud>("Cloud", "Rainbow"); s.DodgingCloud = Cloud<DodgingCloud>("DodgingCloud", "DodgingRainbow");
                s.Rate_01 = 6; s.Rate_02 = 5; s.Rate_03 = 4; s.Rate_04 = 3;
            });
        },
        ["Level_03"] = () =>
        {
            // Level_03 uses ItemEmiiter_03, with Defense and Life pick-ups in place of the speed
            // items.
            var items = Make("ItemEmiiter").Add<ItemEmiiter_03>(s =>
            {
                s.Item_Player_Defense = Item("Item_Player_Defense", "Player_Defense");
                s.Item_Player_Invincibility = Item("Item_Player_Invincibility", "Player_Invincibility");
                s.Item_Player_Life = Item("Item_Player_Life", "Player_Lives");
                s.Item_Key = Item("Key_03", "Key");
            });
            // The player returned by Level is used as tPlayer for Metal and NanGua and as
            // FireBallEmitter's Player.
            var player = Level<UpdateHighScore_03, Item_03>(items);
            Emitter<Bullet_Normal>();
            Make("Metal").Add<Renderer>().Add<Metal>(s => s.tPlayer = player.transform);
            Make("NanGua").Add<Renderer>().Add<NanGua>(s => s.tPlayer = player.transform);
            // A single fireball prefab serves both fireball fields at the lines below, so both
            // kinds spawn the same object.
            var fireBall = Prefab("FireBall_Normal", "FireBall").Add<Renderer>().Add<Collider>(c => c.size = new Vector3(0.6f, 0.6f, 2))
                .Add<FireBall_Normal>(s => { s.MinimumSpeed = 3; s.MaximumSpeed = 5; s.spriteSheetTotalRow = 1; });
            Make("FireBallEmitter").Add<AudioSource>().Add<FireBallEmitter>(s =>
            {
                // Main Camera is created by Stage inside the Level call above. Moving this emitter
                // ahead of Level would leave nothing named "Main Camera" to find.
                s.MainCamera = GameObject.Find("Main Camera"); s.Player = player;
                s.GO_FireBall_Normal = fireBall; s.GO_FireBall_Normal_02 = fireBall; s.CreateFireBallTimes = 5; s.WaitSecondsCreate = 0.3f;
            });
        },
        ["Level_04"] = () =>
        {
            var items = Make("ItemEmiiter").Add<ItemEmiiter>(s =>
            {
                s.Item_Player_HighSpeed = Item("Item_Player_HighSpeed", "Player_HighSpeed");
                s.Item_Player_SlowSpeed = Item("Item_Player_SlowSpeed", "Player_SlowSpeed");
                s.Item_Player_Invincibility = Item("Item_Player_Invincibility", "Player_Invincibility");
                s.Item_Key = Item("Key_04", "Key");
            });
            // Level_04 reuses Item_01 with its own high-score script.
            var player = Level<UpdateHighScore_04, Item_01>(items);
            Emitter<Bullet_Normal>();
            // The bubble is a prefab. BubbleEmitter receives it in its Bubble field and never
            // places it in the scene directly.
            var bubble = Prefab("Bubble").Add<Renderer>().Add<Collider>(c => c.size = new Vector3(0.8f, 0.8f, 2)).Add<Bubble>(s =>
            {
                s.Scale_Min = 1; s.Scale_Max = 2; s.ScaleSpeed = 0.01f; s.MinSpeed = 0.5f; s.MaxSpeed = 1; s.MinSinSpeed = 1; s.MaxSinSpeed = 2;
            });
            // Spawn rates fall from 8 to 4 across the five stages.
            Make("BubbleEmitter").Add<AudioSource>().Add<BubbleEmitter>(s => { s.Bubble = bubble; s.Rate_01 = 8; s.Rate_02 = 7; s.Rate_03 = 6; s.Rate_04 = 5; s.Rate_05 = 4; });
            Make("yangqiping").Add<Renderer>().Add<yangqiping>(s => s.tPlayer = player.transform);
            Make("Particles_PaoPao").Add<Renderer>().Add<ParticleEmitter>().Add<Particles_PaoPao>(s => s.tPlayer = player.transform);
            // All four special bullets use SpecialBullet_Normal at the same speeds as Emitter's
            // bullets. Bullet_Trace is given no trace value, so TraceParameter gets 0.
            Make("SpecialBulletEmitter").Add<SpecialBulletEmitter>(s =>
            {
                s.Bullet_Normal = Bullet<SpecialBullet_Normal>("Bullet_Normal", 3); s.Bullet_SlowSpeed = Bullet<SpecialBullet_Normal>("Bullet_SlowSpeed", 1.5f);
                s.Bullet_HighSpeed = Bullet<SpecialBullet_Normal>("Bullet_HighSpeed", 5); s.Bullet_Trace = Bullet<SpecialBullet_Normal>("Bullet_Trace", 2.5f);
                s.Rate_01 = 20; s.Rate_02 = 18; s.Rate_03 = 16; s.Rate_04 = 14; s.Rate_05 = 12; s.Rate_06 = 10;
                s.NormalSpecialBulletNumber = 10; s.HighSpecialBulletNumber = 8; s.SlowSpecialBulletNumber = 6; s.TraceSpecialBulletNumber = 6;
            });
        },
        ["Level_05"] = () =>
        {
            var items = Make("ItemEmiiter").Add<ItemEmiiter>(s =>
            {
                s.Item_Player_HighSpeed = Item("Item_Player_HighSpeed", "Player_HighSpeed");
                s.Item_Player_DestroyBullet = Item("Player_DestroyBullet", "Player_DestroyBullet");
                s.Item_Player_Invincibility = Item("Item_Player_Invincibility", "Player_Invincibility");
                s.Item_Key = Item("Key_05", "Key");
            });
            // The shadow is made before Level so it can be handed to the player's item script and
            // to Blade. Its Item_Ball prefab is created inside the setter.
            var shadow = Make("NinjaShadow").Add<Renderer>().Add<AudioSource>().Add<NinjaShadow>(s => s.Item_Ball = Item("Item_Ball", "Ball"));
            var player = Level<UpdateHighScore_05, Item_01>(items);
            // This works only because Level added TItems = Item_01 to the player. GetComponent
            // would return null for any other item type.
            player.GetComponent<Item_01>().NinjaShadow = shadow;
            Emitter<Bullet_Normal>();
            // The setter runs at once inside Add. That means s_Explosion here is the one Stage
            // just created inside Level. Placed before Level, it would still hold the previous
            // scene's object, or null.
            Make("Blade").Add<AudioSource>().Add<Collider>(c => c.size = new Vector3(0.5f, 0.8f, 2))
                .Add<Blade>(s => { s.NinjaShadow = shadow; s.Player = player.transform; s.ExplosionPrefab = s_Explosion; });
            // The Stars prefab is made inside the setter, still during this builder, so it is
            // recorded in s_Made and receives art.
            Make("StarsEmitter").Add<StarsEmitter>(s => { s.Stars = Prefab("Stars").Add<Renderer>().Add<Stars>(); s.MaxStars = 20; });
        },
        ["Level_06"] = () =>
        {
            // The BloodUI prefab gets a hitAnim clip that fires OnAnimationOver at 1 s. The clip's
            // length is 1, and it does not play automatically.
            var bloodUI = Prefab("BloodUI").Add<MeshRenderer>().Add<TextMesh>().Add<UIEffectAnimationScript>()
                .Add<Animation>(s => { s.playAutomatically = false; Clip(s, "hitAnim", (1f, "OnAnimationOver")); });
            // Each of the three princess models gets a child "<name>_mesh" holding the
            // SkinnedMeshRenderer. FunModePlayer receives them in thin, mid, fat order.
            var models = Array.ConvertAll(new[] { "PrincessModel_thin", "PrincessModel_mid", "PrincessModel_fat" }, name =>
            {
                var model = Make(name).Add<Animation>(s => s.playAutomatically = false);
                Make(name + "_mesh").Add<SkinnedMeshRenderer>().transform.parent = model.transform;
                return model;
            });
            // status and blood are created before Stage so that the callback can parent them. The
            // result is player → CharactorStatus → Blood.
            var status = Make("CharactorStatus");
            var blood = Make("Blood").Add<Renderer>();
            // The countdown fires ChangeToGo at 2 s and RemoveMe at 3 s. The callback runs inside
            // Stage after its static fields are set, so s_Render, s_Music and s_Explosion already
            // belong to this scene.
            Stage<GravityCorrectingScript>(new[] { (2f, "ChangeToGo"), (3f, "RemoveMe") }, player =>
            {
                status.transform.parent = player.transform;
                blood.transform.parent = status.transform;
                status.Add<CharactorStatus_06>(s => s.Blood = blood);
                player.Add<FunModePlayer>(s =>
                {
                    // Chained assignment starts PlayerSpeed at the normal speed of 4. The high
                    // speed is 6.
                    s.PlayerSpeed = s.PlayerNormalSpeed = 4; s.PlayerHighSpeed = 6; s.GetHitTime_Duration = 2;
                    s.PrincessModel_thin = models[0]; s.PrincessModel_mid = models[1]; s.PrincessModel_fat = models[2];
                    // EatEffect1 and EatEffect2 are made inside the setter. They are still
                    // recorded in s_Made and get art.
                    s.EatEffect1 = Make("EatEffect1"); s.EatEffect2 = Make("EatEffect2"); s.objBloodUI = bloodUI;
                    s.PlayerRender = s_Render; s.AudioResource = s_Music; s.ExplosionPrefab = s_Explosion; s.CharactorStatus = status;
                }).Add<Player_UI>(s => { s.Gracity = s_Countdown; s.PlayerRender = s_Render; s.AudioResource = s_Music; s.R = 1; s.G = 1; s.B = 1; })
                    .Add<UpdateHighScore_06>();
            });
            Emitter<Bullet_Normal>();
            // Five cake prefabs, with at most 4 cakes at a time, whereas Emitter allows 8 bullets.
            Make("CakeEmitter").Add<BulletEmitter_06>(s =>
            {
                s.Cake_01 = Cake("Cake_01"); s.Cake_02 = Cake("Cake_02"); s.Cake_03 = Cake("Cake_03"); s.Cake_04 = Cake("Cake_04"); s.Cake_05 = Cake("Cake_05");
                s.CreateBulletTimes = 2; s.WaitSecondsCreate = 1; s.AddBulletRate = 10; s.Duration = 10; s.MaxBulletCount = 4;
            });
        },
        ["ClassicalLevel"] = () =>
        {
            // Four events run from 1 s to 4 s, so the clip's length ends at 4.
            // Player_UI_Classical's PlayerRender is the player object itself, not s_Render.
            var player = Stage<GravityCorrectingScript_Classical>(new[] { (1f, "ChangeTo2"), (2f, "ChangeTo1"), (3f, "ChangeToGo"), (4f, "RemoveMe") },
                p => p.Add<Player>(s =>
                {
                    s.PlayerSpeed = 4; s.GetHitTime_Duration = 2; s.PlayerRender = s_Render; s.AudioResource = s_Music; s.ExplosionPrefab = s_Explosion;
                }).Add<Player_UI_Classical>(s => { s.Gracity = s_Countdown; s.PlayerRender = p; s.AudioResource = s_Music; })
                    .Add<UpdateHighScore_Classical>());
            // BulletEmitter takes player.transform, so it is built after Stage returns the player.
            Make("BulletEmitter").Add<BulletEmitter>(s =>
            {
                // global:: names the top-level Bullet script type, not this class's Bullet<T>
                // helper. Classical bullets trace at 0.02, the same as Emitter's Trace bullet.
                s.Bullet_Classical = Bullet<global::Bullet>("Bullet_Classical", 2.2f, 0.02f);
                s.Player = player.transform; s.CreateBulletTimes = 3; s.WaitSecondsCreate = 1; s.AddBulletRate = 5; s.Duration = 10;
            });
        },
        ["HighScore_Classical"] = () => Make("HighScore").Add<HighScore_Classical>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_06"] = () => Make("HighScore").Add<HighScore_06>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_01"] = () => Make("HighScore").Add<HighScore_01>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_02"] = () => Make("HighScore").Add<HighScore_02>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_03"] = () => Make("HighScore").Add<HighScore_03>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_04"] = () => Make("HighScore").Add<HighScore_04>(s => s.BlingBlingRate = 0.3f),
        ["LocalHighScore_05"] = () => Make("HighScore").Add<HighScore_05>(s => s.BlingBlingRate = 0.3f),
        ["Shop"] = () =>
        {
            // Same menu base as SkinMode: Globle_Menu, then BackgroundMusic with its AudioSource.
            Make("Globle").Add<Globle_Menu>();
            Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
            Make("AndroidPayInPlugin").Add<AndroidPayInPlugin>();
            // The Shop script shares its object with an AudioSource and isAdShow.
            Make("Shop").Add<AudioSource>().Add<isAdShow>().Add<Shop>(s =>
            {
                // ShowStateTIme is set further down this block. The back-button numbers match
                // those in SkinMode.
                s.Shop_Position_X = 0.03f; s.Shop_Position_Y = 0.05f; s.Shop_Width = 900; s.Shop_Height = 560;
                s.Buy_Width = 120; s.Buy_Height = 60;
                s.Number_Width = 30; s.Number_Height = 40;
                s.NormalTip_SkinModeBack_Position_X = 0.02f; s.NormalTip_SkinModeBack_Position_Y = 0.85f;
                s.NormalTip_SkinModeBack_Width = 80; s.NormalTip_SkinModeBack_Height = 40;
                s.ShowStateTIme = 3;
            });
        },
    };

    /// <summary>A chapter menu (MainMenu_01..06, MainMenu_Classical): its item shop and the level it starts.</summary>
    private static void ChapterMenu(string level, string levelShort)
    {
        // Every chapter menu starts from the same base. Only level and levelShort differ, plus the
        // extra shadow for Level_05.
        Make("Globle").Add<Globle_Menu>();
        Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
        // One "ButtonScript" object is shared as Menu.ButtonScript and as
        // FiveElementUIScript.TempObject.
        var loading = Make("ButtonScript");
        var buttons = new[] { "GetPointsButton", "QuitButton", "WonderfulButton", "StoryButton", "SoundOnButton", "SoundOffButton" };
        // objects[i] is the object for buttons[i]. The assignments below depend on this index
        // order.
        var objects = Array.ConvertAll(buttons, n => Make(n));
        // MenuPlayer moves between X -3 and 3. The Level_05 shadow follows its transform.
        var menuPlayer = Make("MenuPlayer").Add<Renderer>().Add<MenuPlayer>(s => { s.BasieSpeed = 1; s.X_min = -3; s.X_Max = 3; s.RandomMoveTimeDuration = 3; });
        // The string comparison means only MainMenu_05 gets the shadow.
        if (level == "Level_05") Make("Shadow_Level05_Menu").Add<Renderer>().Add<Shadow_Level05_Menu>(s => s.tPlayer = menuPlayer.transform);
        Make("Menu").Add<AudioSource>().Add<Menu>(s => s.ButtonScript = loading).Add<FiveElementUIScript>(s =>
        {
            // The menu's start button loads `level`. levelShort is the short form, such as "01" or
            // "Classical".
            s.LoadLevelName = level; s.LoadLevelNameShort = levelShort; s.TempObject = loading;
            s.GetPointsButtonObj = objects[0]; s.QuitButtonObj = objects[1]; s.WonderfulButtonObj = objects[2];
            s.StoryButtonObj = objects[3]; s.SoundOnButtonObj = objects[4]; s.SoundOffButtonObj = objects[5];
            s.StartX = 0.7f; s.StartY = 0.75f; s.StartWidth = 100; s.StartHeight = 50;
            s.HelpX = 0.88f; s.HelpY = 0.03f; s.HelpWidth = 40; s.HelpHeight = 40;
            s.TutorialX = 0.1f; s.TutorialY = 0.1f; s.TutorialWidth = 380; s.TutorialHeight = 240;
            s.NormalTip_Back_Position_X = 0.88f; s.NormalTip_Back_Position_Y = 0.2f; s.NormalTip_Back_Width = 40; s.NormalTip_Back_Height = 40;
            s.ItemShop_Button_Position_X = 0.02f; s.ItemShop_Button_Position_Y = 0.35f;
            s.ItemShop_Position_X = 0.08f; s.ItemShop_Position_Y = 0.15f; s.ItemShop_Width = 800; s.ItemShop_Height = 500;
            // Three shop items sit side by side at X 0.25, 0.45 and 0.65, all at Y 0.45 and 50 by
            // 50.
            s.Item_001_Position_X = 0.25f; s.Item_002_Position_X = 0.45f; s.Item_003_Position_X = 0.65f;
            s.Item_001_Position_Y = s.Item_002_Position_Y = s.Item_003_Position_Y = 0.45f;
            s.Item_001_Width = s.Item_002_Width = s.Item_003_Width = 50;
            s.Item_001_Height = s.Item_002_Height = s.Item_003_Height = 50;
            s.Item_shop_BuyButton_Width = 50; s.Item_shop_BuyButton_Height = 25;
            s.Number_Width = 20; s.Number_Height = 30;
            s.CoinsShop_Width = 100; s.CoinsShop_Height = 50;
            s.DiscountWidth = 60; s.DiscountHeight = 60;
        });
    }

    /// <summary>A normal level's player: Player, its item script, Player_UI and the level's high-score script.</summary>
    private static GameObject Level<THighScore, TItems>(GameObject itemEmitter) where THighScore : Component, new() where TItems : Component, new()
    {
        // The normal-level countdown fires ChangeToGo at 2 s and RemoveMe at 3 s, so the clip's
        // length is 3. The lambda runs inside Stage, after s_Render and the other shared fields
        // are set.
        return Stage<GravityCorrectingScript>(new[] { (2f, "ChangeToGo"), (3f, "RemoveMe") }, player => player.Add<Player>(s =>
        {
            s.PlayerSpeed = 4; s.PlayerHighSpeed = 6; s.GetHitTime_Duration = 2; s.ScaleARG = 1.1f;
            s.spriteSheetTotalRow = 4; s.SheetTimerRate = 0.1f; s.SheetTimerRate_Idle = 0.3f;
            // KeyExplosion and ExplosionPrefab are the same Explosion prefab.
            s.PlayerRender = s_Render; s.AudioResource = s_Music; s.ExplosionPrefab = s_Explosion; s.KeyExplosion = s_Explosion;
        }).Add<TItems>(s => Inspector(s, ("PlayerSlowSpeed", 2f), ("BulletSlowSpeedScale", 0.5f), ("BulletHighSpeedScale", 1.5f),
            ("DestroyBulletDistance", 3f), ("ExplosionPrefab", s_Explosion), ("boom", s_Explosion), ("bonus", s_Explosion), ("Life", s_LifeEffect))).Add<Player_UI>(s =>
        {
            // Player_UI's ItemEmiiter is the object the caller made before Level.
            s.ItemEmiiter = itemEmitter; s.Gracity = s_Countdown; s.PlayerRender = s_Render; s.AudioResource = s_Music;
            s.R = 1; s.G = 1; s.B = 1;
        }).Add<THighScore>());
    }

    /// <summary>
    /// Set by Stage and read by builder code that runs after it in the same scene. They keep their
    /// values across scene loads until the next Stage call overwrites them.
    /// </summary>
    private static GameObject s_Music, s_Countdown, s_Explosion, s_LifeEffect, s_Render;

    /// <summary>
    /// What every level has: the camera, music, the countdown with its clip, the player (its scripts
    /// added by the caller), the near-miss zone, the effects and life icons, pause, game over and
    /// the achievement window. Returns the player.
    /// </summary>
    private static GameObject Stage<TCountdown>((float, string)[] countdown, Action<GameObject> playerScripts) where TCountdown : Component, new()
    {
        // The tag "MainCamera" and the name "Main Camera" are both given here. Shake sits on this
        // camera.
        Make("Main Camera", "MainCamera").Add<Camera>().Add<Shake>();
        Make("Globle").Add<Globle>().Add<Globle_Menu>();
        s_Music = Make("BackgroundMusic").Add<AudioSource>().Add<BackgroundMusic>();
        // Gravity shows the "ready" texture. Its Animation's default clip fires the countdown
        // events on this object, where TCountdown is attached.
        s_Countdown = Make("Gravity").Add<GUITexture>(s => s.texture = Blank("ready")).Add<TCountdown>()
            .Add<Animation>(s => Clip(s, "Countdown", countdown));
        // A bare prefab with no components. It only serves as what gets instantiated for
        // explosions.
        s_Explosion = Prefab("Explosion");
        s_LifeEffect = Make("Player_Life_P").Add<Renderer>().Add<Player_Life_P>();
        // Created before the player, then parented under it two lines down.
        s_Render = Make("PlayerRender").Add<Renderer>();
        var player = Make("Player", "Player").Add<Renderer>().Add<AudioSource>().Add<Collider>(c => c.size = new Vector3(0.6f, 0.6f, 2));
        s_Render.transform.parent = player.transform;
        // Called after every shared field above is set and before Wonderful is built. Scripts
        // added here can therefore read s_Music, s_Countdown, s_Explosion, s_LifeEffect and
        // s_Render.
        playerScripts(player);
        // The near-miss zone's collider is 2.5 by 2.5, much larger than the player's 0.6, and it
        // follows the player's transform.
        Make("Wonderful").Add<AudioSource>().Add<Collider>(c => c.size = new Vector3(2.5f, 2.5f, 2)).Add<Wonderful>(s => s.Player = player.transform);
        Make("Player_HighSpeed_P").Add<Renderer>().Add<Player_HighSpeed_P>();
        Make("Player_Invincibility_P").Add<Renderer>().Add<Player_Invincibility_P>(s => s.tPlayer = player);
        // Five life icons, each carrying a Life script.
        foreach (var life in new[] { "Life_01", "Life_02", "Life_03", "Life_04", "Life_05" }) Make(life).Add<Renderer>().Add<Life>();
        Make("Pause_Black").Add<Renderer>().Add<Pause_Black>(s => s.GameOverToDark_P = 0.6f);
        var background = Make("PositionSetting_Background").Add<PositionSetting_Background>();
        // The calibration bullet is a prefab. PauseUI takes it together with the background
        // object.
        var calibration = Prefab("Bullet_PositionSetting").Add<Renderer>().Add<PositionSetting_Bullet>();
        Make("UI").Add<AudioSource>().Add<PauseUI>(s =>
        {
            s.BackGround = background; s.Bullet = calibration; s.AudioResource = s_Music; s.BtnWidth = 100; s.BtnHeight = 30;
            s.textColr_R = 1; s.textColr_G = 1; s.textColr_B = 1;
        }).Add<GameOverUI>(s =>
        {
            s.AudioResource = s_Music;
            s.HighScore_Position_X = 0.1f; s.HighScore_Position_Y = 0.8f; s.HighScore_BtnWidth = 100; s.HighScore_BtnHeight = 35;
            s.Restart_Position_X = 0.4f; s.Restart_Position_Y = 0.8f; s.Restart_BtnWidth = 100; s.Restart_BtnHeight = 35;
            s.Quit_Position_X = 0.7f; s.Quit_Position_Y = 0.8f; s.Quit_BtnWidth = 100; s.Quit_BtnHeight = 35;
            s.Coins_Position_X = 0.8f; s.Coins_Position_Y = 0.02f; s.Coins_BtnWidth = 40; s.Coins_BtnHeight = 40;
        });
        // The reward window is 240 by 40 and stays up for 3 s.
        Make("RewardWindow").Add<AudioSource>().Add<RewardWindow>(s => { s.WindowWidth = 240; s.WindowHeight = 40; s.ShowWindowTime = 3; });
        // The player is returned so that callers can attach level objects to it.
        return player;
    }

    /// <summary>The animation's default clip, firing its events (time, method) on the object; it ends with the last.</summary>
    private static void Clip(Animation animation, string name, params (float, string)[] events)
    {
        // The clip's length is overwritten with each event's time, so it ends at the last one. For
        // (1, 2, 3, 4) the length is 4. Events given out of order would make it shorter than the
        // latest event.
        var clip = new AnimationClip { name = name };
        foreach (var (time, method) in events) { clip.events.Add(new KeyValuePair<float, string>(time, method)); clip.length = time; }
        // The clip becomes the default by name and is stored under that same name, so a lookup by
        // animation.clip finds it.
        animation.clip = clip.name;
        animation.clips[clip.name] = clip;
    }

    /// <summary>The level's BulletEmitter_01 with its four bullet prefabs, moved by the level's bullet script.</summary>
    private static GameObject Emitter<TBullet>() where TBullet : Component, new()
    {
        // Four bullet prefabs at speeds 3, 1.5, 5 and 2.5. Only Bullet_Trace gets a trace value,
        // 0.02. Emitter caps the count at 8 and the total at 30.
        return Make("BulletEmitter").Add<BulletEmitter_01>(s =>
        {
            s.Bullet_Normal = Bullet<TBullet>("Bullet_Normal", 3); s.Bullet_SlowSpeed = Bullet<TBullet>("Bullet_SlowSpeed", 1.5f);
            s.Bullet_HighSpeed = Bullet<TBullet>("Bullet_HighSpeed", 5); s.Bullet_Trace = Bullet<TBullet>("Bullet_Trace", 2.5f, 0.02f);
            s.CreateBulletTimes = 3; s.WaitSecondsCreate = 1; s.AddBulletRate = 10; s.Duration = 10; s.MaxBulletCount = 8; s.MaxBullet = 30;
        });
    }

    /// <summary>A bullet prefab: tag Bullet, a small collider, moved by its script at its speed (Trace bullets home in).</summary>
    private static GameObject Bullet<TBullet>(string name, float speed, float trace = 0) where TBullet : Component, new()
    {
        // Inspector passes each value as a boxed float. A field of that name must therefore be
        // declared float, or SetValue throws.
        return Prefab(name, "Bullet").Add<Renderer>().Add<Collider>(c => c.size = new Vector3(0.4f, 0.4f, 2))
            .Add<TBullet>(s => Inspector(s, ("currentSpeed", speed), ("TraceParameter", trace), ("spriteSheetTotalRow", 1f)));
    }

    /// <summary>Sets the Inspector fields a script has, by name (scripts of one kind name them alike).</summary>
    private static void Inspector(Component script, params (string, object)[] values)
    {
        // Looks up public fields by name. A name the script lacks is skipped by ?. and nothing
        // else happens. A field whose type doesn't match the boxed value makes SetValue throw.
        foreach (var (name, value) in values) script.GetType().GetField(name)?.SetValue(script, value);
    }

    /// <summary>A falling cloud prefab (Cloud or DodgingCloud, which name their numbers alike) carrying its rainbow.</summary>
    private static GameObject Cloud<TCloud>(string name, string rainbow) where TCloud : Component, new()
    {
        // Cloud and DodgingCloud receive the same seven numbers by field name: scale 1 to 2, speed
        // 0.5 to 1.
        var cloud = Prefab(name).Add<Renderer>().Add<TCloud>(s => Inspector(s, ("Scale_X_Min", 1f), ("Scale_Y_Min", 1f), ("Scale_X_Max", 2f),
            ("Scale_Y_Max", 2f), ("CloudSpeed_Min", 0.5f), ("CloudSpeed_Max", 1f), ("ScaleSpeed", 0.01f)));
        // The rainbow, with its own collider and sound, is parented under the cloud prefab.
        Prefab(rainbow).Add<Renderer>().Add<Collider>().Add<AudioSource>().Add<Rainbow>(s => s.RainbowSpeed = 0.5f).transform.parent = cloud.transform;
        return cloud;
    }

    /// <summary>A cake prefab: tag Cake, carried towards the princess by Bullet_Normal_03.</summary>
    private static GameObject Cake(string name)
    {
        // Tagged "Cake" and moved by Bullet_Normal_03 at speed 2.
        return Prefab(name, "Cake").Add<Renderer>().Add<Collider>(c => c.size = new Vector3(0.6f, 0.6f, 2))
            .Add<Bullet_Normal_03>(s => s.currentSpeed = 2);
    }

    /// <summary>A pick-up prefab, known to the player by its tag.</summary>
    private static GameObject Item(string name, string tag)
    {
        // Item prefabs get a renderer and a 0.6 collider. Only the tag tells them apart.
        return Prefab(name, tag).Add<Renderer>().Add<Collider>(c => c.size = new Vector3(0.6f, 0.6f, 2));
    }

    /// <summary>
    /// The objects made during the current builder run. Register's closure clears it first and
    /// walks it afterwards for art.
    /// </summary>
    private static readonly List<GameObject> s_Made = new List<GameObject>();

    /// <summary>
    /// The builders run only when Engine loads a scene, so each load builds new objects.
    /// </summary>
    public static void Register()
    {
        foreach (var name in BuildOrder)
        {
            // A missing name leaves build null. The ?. below then skips it and the scene has no
            // objects.
            s_Builders.TryGetValue(name, out var build);
            Engine.Scene(name, () =>
            {
                // Clearing first keeps Art from revisiting objects made by an earlier load.
                s_Made.Clear();
                build?.Invoke();
                // Art runs only after every setter has finished, so it fills only fields the
                // builder left empty.
                foreach (var go in s_Made) foreach (var c in go.components) Art(c);
            });
        }
    }

    // ---- helpers for the blocks above ----
    private static GameObject Make(string name, string tag = "Untagged")
    {
        // Every object made here is recorded, which includes prefabs, since Prefab calls Make.
        var go = new GameObject(name) { tag = tag };
        s_Made.Add(go);
        return go;
    }

    /// <summary>
    /// An empty Texture2D that differs only by name.
    /// </summary>
    private static Texture2D Blank(string name) { return new Texture2D { name = name }; }

    /// <summary>An object kept out of the scene for Instantiate.</summary>
    private static GameObject Prefab(string name, string tag = "Untagged") { return Engine.Prefab(Make(name, tag)); }

    /// <summary>
    /// An extension method. It attaches T, runs the setter right away, and returns the GameObject
    /// so another Add can follow.
    /// </summary>
    private static GameObject Add<T>(this GameObject go, Action<T> set = null) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        set?.Invoke(c);
        return go;
    }

    /// <summary>
    /// Types are compared exactly. A field declared as any other type, including another Texture
    /// subclass, is never filled.
    /// </summary>
    private static readonly Type[] s_ArtTypes = { typeof(Texture), typeof(Texture2D), typeof(Font), typeof(AudioClip), typeof(GUISkin) };

    /// <summary>Every art field the scene left empty gets a blank placeholder named after the field.</summary>
    private static void Art(Component c)
    {
        // Only public instance fields are checked. A field that holds null counts as empty, while
        // one already holding an object is left alone.
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (Array.IndexOf(s_ArtTypes, f.FieldType) >= 0 && !(f.GetValue(c) as UnityEngine.Object))
            {
                // A field typed Texture is filled with a Texture2D. Every other listed type gets
                // an instance of its own field type.
                var art = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
                // The asset takes the field's name, so a skipped texture shows up in Texts() under
                // that field name.
                art.name = f.Name;
                f.SetValue(c, art);
            }
    }
}
