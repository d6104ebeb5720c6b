// The host's part of a Unity scene: builds the game's scene in code from the real classes of src/,
// with inspector values. Every object is made inactive, its fields set, then the scene is loaded
// at once, so each Awake sees its fields. Prefabs stay inactive templates that Instantiate copies.
// Art and sounds are named placeholders.
using System.Collections.Generic;
using Assets.Scripts.Datas.Datas;
using Assets.Scripts.Datas.Settings;
using UnityEngine;

/// <summary>
/// Build must run once before the first frame. The public fields then hold objects that other code
/// reads, such as Host.Show reading Player.
/// </summary>
public static class Scene
{
    public static GameObject Player;
    /// <summary>
    /// The three prefab fields are made with no parent and never added to Roots, so LoadScene never
    /// receives them directly.
    /// </summary>
    public static GameObject BlueMonster;
    public static GameObject RedMonster;
    public static GameObject Heart;

    /// <summary>The scene's root objects, in load order.</summary>
    public static readonly List<GameObject> Roots = new List<GameObject>();
    /// <summary>
    /// The UI root. Build assigns it before the first NewScreen call, because NewScreen parents
    /// every screen under it.
    /// </summary>
    static GameObject ui;

    static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        var obj = new GameObject(name);
        obj.active = false;
        // The parent is set before localPosition, so x, y and z are relative to the parent. With
        // no parent they are world coordinates.
        if (parent != null) obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(x, y, z);
        return obj;
    }

    /// <summary>
    /// The order of Root calls fixes the order of Roots until Build moves Managers to the front.
    /// </summary>
    static GameObject Root(string name)
    {
        var root = Make(name, null);
        Roots.Add(root);
        return root;
    }

    /// <summary>
    /// The clip carries only a name.
    /// </summary>
    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static Material Material(string name)
    {
        return new Material { name = name };
    }

    static UILabel Label(GameObject parent, string name)
    {
        return Make(name, parent).AddComponent<UILabel>();
    }

    static UISprite Sprite(GameObject parent, string name, string spriteName)
    {
        var sprite = Make(name, parent).AddComponent<UISprite>();
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>A button whose click sends OnClick&lt;name&gt; to its screen, as NGUI's UIButtonMessage does.</summary>
    static GameObject Button(GameObject screen, string name, float x = 0, float y = 0)
    {
        // The 128 by 128 box collider is what Host.Click checks before sending OnClick.
        var button = Make(name, screen, x, y);
        button.AddComponent<BoxCollider>().size = new Vector3(128, 128, 1);
        var message = button.AddComponent<UIButtonMessage>();
        message.target = screen;
        // "BackImageButton" on the Help screen sends OnClickBackImageButton, the method
        // HelpScreenController defines. Renaming a button therefore breaks its handler.
        message.functionName = "OnClick" + name;
        return button;
    }

    static GameObject NewScreen<T>(string name, params string[] buttons) where T : MonoBehaviour
    {
        // Each screen is a child of ui and carries T. Its plain buttons sit at the screen's local
        // origin, in the order given.
        var screen = Make(name, ui);
        screen.AddComponent<T>();
        foreach (var button in buttons) Button(screen, button);
        return screen;
    }

    static void ImageButton<T>(GameObject screen, string name) where T : MonoBehaviour
    {
        var button = Button(screen, name);
        // UIImageButton's target is the sprite added to the same object. The controller T is added
        // after both.
        button.AddComponent<UIImageButton>().target = button.AddComponent<UISprite>();
        button.AddComponent<T>();
    }

    static void Sign(GameObject screen)
    {
        // The sprite name is built from the screen name, so the Miss screen gets "MissSign".
        var sign = Sprite(screen, "Sign", screen.name + "Sign").gameObject.AddComponent<SignEffectSpriteController>();
        sign.SetTimes = new[] { 0.5f, 1f, 0.5f };
        sign.EnterData = new SignEffectSpriteController.EffectProperties { MinRotation = -90, MinScale = Vector3.one * 0.1f, MaxScale = Vector3.one, MaxAlpha = 1 };
        sign.ExitData = new SignEffectSpriteController.EffectProperties { MinScale = Vector3.one, MaxScale = Vector3.one * 2, MinAlpha = 1 };
        // The skip button messages the Miss or Fanfare screen with OnClickSkipImageButton.
        Button(screen, "SkipImageButton");
    }

    static GameObjectGeneratorData Data(float minInterval, float maxInterval, float minSpeed, float maxSpeed)
    {
        // The arguments keep the field order: minimum interval, maximum interval, minimum speed,
        // maximum speed.
        return new GameObjectGeneratorData { MinInterval = minInterval, MaxInterval = maxInterval, MinSpeed = minSpeed, MaxSpeed = maxSpeed };
    }

    static GameObject Spawned(string name, int layer)
    {
        var prefab = Make(name, null);
        prefab.layer = layer;
        prefab.AddComponent<SphereCollider>();
        // Without gravity a spawned object moves only by the velocity that Enter sets on its
        // rigidbody.
        prefab.AddComponent<Rigidbody>().useGravity = false;
        return prefab;
    }

    static GameObject Generator(GameObject parent, string name, GameObjectGeneratorData[] datas, params GameObject[] prefabs)
    {
        var generator = Make(name, parent).AddComponent<GameObjectGenerator>();
        // Spawned objects go to a sibling named after the generator plus "s", such as "Monsters",
        // which Host.Show walks. It sits under the same parent, so it loads with the game.
        generator.Parent = Make(name + "s", parent);
        generator.Prefabs = prefabs;
        generator.Datas = datas;
        generator.DirectionTypes = new[] { DirectionType.Left, DirectionType.Right, DirectionType.Back, DirectionType.Forward };
        return generator.gameObject;
    }

    static PlayerDataKeeper PlayerData(ColorType color)
    {
        // Each colour gets its own keepers, each allowing up to 3 health.
        return new PlayerDataKeeper
        {
            HealthKeeper = new HealthKeeper { MaxHealth = 3 },
            PointKeeper = new PointKeeper { Type = color },
            LevelKeeper = new LevelKeeper { Type = color },
        };
    }

    public static void Build()
    {
        // The game: stage, player, shadow, camera, skybox and the generators.
        var game = Root("GameManager");
        var stage = Make("Stage", game);
        var box = stage.AddComponent<BoxCollider>();
        // With centre y -1 and height 1, the box spans y -1.5 to -0.5, so the stage surface is at
        // -0.5.
        box.center = new Vector3(0, -1, 0);
        box.size = new Vector3(StageSizeKeeper.Size, 1, StageSizeKeeper.Size);
        var tilt = stage.AddComponent<TiltRig>();
        // The mobile and desktop settings get the same tilt limit of 30 and rate of 0.1.
        tilt.MobileMaxTilt = tilt.DesktopMaxTilt = 30;
        tilt.MobileTiltRate = tilt.DesktopTiltRate = 0.1f;

        // The player is made before the shadow, camera and pause button, because each of those is
        // handed a reference to it.
        Player = Make("Player", game);
        Player.AddComponent<SphereCollider>();
        Player.AddComponent<Rigidbody>().drag = 0.5f;
        Player.AddComponent<WakeUpController>();
        var player = Player.AddComponent<PlayerController>();
        player.Textures = new[] { new Texture { name = "BlueBall" }, new Texture { name = "RedBall" } };
        player.InvincibleTime = 2;
        // The fail height of -3 is below the stage surface at -0.5.
        player.FailPositionY = -3;
        player.Brake = 0.9f;
        Player.AddComponent<PlayerScreenPointKeeper>();
        Make("Body", Player).AddComponent<MeshRenderer>().material = Material("Ball");
        // The shadow is the player's sibling, not its child, and follows it through the Player
        // field.
        Make("Shadow", game).AddComponent<ShadowController>().Player = Player.transform;

        var mainCamera = Make("MainCamera", game, 0, 8, -8);
        // Rotating 45 degrees about x from (0, 8, -8) points the camera along (0, -0.71, 0.71), so
        // its view line passes through the stage origin.
        mainCamera.transform.localRotation = Quaternion.Euler(45, 0, 0);
        mainCamera.AddComponent<Camera>();
        var follow = mainCamera.AddComponent<CameraController>();
        follow.Player = Player;
        follow.Offset = new Vector3(0, 4, -4);
        follow.SmoothTime = 0.5f;
        var skybox = Make("Skybox", game);
        skybox.AddComponent<MeshRenderer>().material = Material("Sky");
        skybox.AddComponent<SkyboxController>().Speed = 0.0005f;

        BlueMonster = Spawned("BlueMonster", 9);
        RedMonster = Spawned("RedMonster", 9);
        // Both monster prefabs share layer 9 and are worth 1 point; only their colour differs.
        var blue = BlueMonster.AddComponent<MonsterController>();
        blue.Color = ColorType.Blue;
        blue.Point = 1;
        var red = RedMonster.AddComponent<MonsterController>();
        red.Color = ColorType.Red;
        red.Point = 1;
        Heart = Spawned("Heart", 12);
        Heart.AddComponent<HeartController>();
        // The Monster generator is given both monster prefabs. Each generator gets three data
        // entries.
        Generator(game, "Monster", new[] { Data(2, 1, 1, 2), Data(1.5f, 0.8f, 1.5f, 2.5f), Data(1, 0.5f, 2, 3) }, BlueMonster, RedMonster);
        Generator(game, "Heart", new[] { Data(8, 6, 1, 1.5f), Data(10, 8, 1, 1.5f), Data(12, 10, 1, 1.5f) }, Heart);

        // The interface: a camera and the screens.
        ui = Root("UI");
        Make("UICamera", ui).AddComponent<Camera>().gameObject.AddComponent<UIViewport>();
        var background = Make("Background", ui);
        // The background materials are given in title, then menu order.
        background.AddComponent<BackgroundScreenController>().Materials = new[] { Material("TitleBackground"), Material("MenuBackground") };
        background.AddComponent<AdjustWidgetController>();
        background.AddComponent<FitWidgetController>();
        Make("Texture", background).AddComponent<UITexture>();
        var mask = Make("Mask", ui);
        mask.AddComponent<MaskScreenController>();
        Sprite(mask, "Sprite", "Mask");

        var quit = NewScreen<QuitScreenController>("Quit", "OKImageButton", "CancelImageButton");
        // The quit screen also carries ImageButtonSoundController.
        quit.AddComponent<ImageButtonSoundController>();
        var title = NewScreen<TitleScreenController>("Title", "PlayImageButton");
        var mainMenu = NewScreen<MainMenuScreenController>("MainMenu",
            "StageSelectImageButton", "RecordImageButton", "TrophyImageButton", "OptionImageButton", "BackImageButton");

        var record = NewScreen<RecordScreenController>("Record", "BackImageButton");
        var pages = record.GetComponent<RecordScreenController>();
        // The page buttons are stored as fields but are still Buttons, so their clicks message the
        // record screen as OnClickLeftImageButton and OnClickRightImageButton.
        pages.BackButton = Button(record, "LeftImageButton");
        pages.NextButton = Button(record, "RightImageButton");
        // The loop makes one label for each record type before Sentinel, named like
        // "NoDamageTimeLabel".
        for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
        {
            Label(record, recordType + "Label").gameObject.AddComponent<RecordLabelController>().RecordType = recordType;
        }

        var trophy = NewScreen<TrophyScreenController>("Trophy", "BackImageButton");
        var center = Make("Center", trophy);
        Label(center, "05-TitleLabel");
        Label(center, "06-TextLabel");
        for (var difficulty = DifficultyType.Easy; difficulty < DifficultyType.Sentinel; ++difficulty)
        {
            for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
            {
                // The empty string forces string concatenation, giving names like
                // "EasyNoDamageTimeTrophy": one per difficulty and record type. These are not
                // Buttons, so a Host click sends OnClick straight to TrophyController.
                var button = Make(difficulty + "" + recordType + "Trophy", trophy);
                button.AddComponent<BoxCollider>();
                var controller = button.AddComponent<TrophyController>();
                controller.DifficultyType = difficulty;
                controller.RecordType = recordType;
                Sprite(button, "Trophy", "");
            }
        }

        var option = NewScreen<OptionScreenController>("Option", "BackImageButton");
        // Host.Slide finds this slider by the exact path "Option/SpeedSlider", so its name and
        // parent must stay as they are.
        Make("SpeedSlider", option).AddComponent<UISlider>();
        ImageButton<AudioImageButtonController>(option, "SoundImageButton");
        ImageButton<VibrationImageButtonController>(option, "VibrationImageButton");
        // InitializeScreen is nested inside Option. Its OK and Cancel buttons message
        // InitializeScreen, not Option.
        var initialize = Make("InitializeScreen", option);
        initialize.AddComponent<InitializeScreenController>();
        initialize.AddComponent<ImageButtonSoundController>();
        Button(initialize, "OKImageButton");
        Button(initialize, "CancelImageButton");

        var stageSelect = NewScreen<StageSelectScreenController>("StageSelect",
            "EasyDifficultyImageButton", "NormalDifficultyImageButton", "HardDifficultyImageButton", "BackImageButton");
        var start = NewScreen<StartScreenController>("Start", "StartImageButton", "BackImageButton");
        var gameScreen = NewScreen<GameScreenController>("Game");
        // The pause button is placed at (576, 296) and handed to PlayerController.
        player.PauseImageButton = Button(gameScreen, "PauseImageButton", 576, 296);

        var data = Make("Data", ui);
        var time = Make("TimeProgressBar", data);
        time.AddComponent<UISlider>();
        time.AddComponent<TimeProgressBarController>();
        Make("Fill", time).AddComponent<UIFilledSprite>().spriteName = "TimeBar";
        var health = Make("HealthProgressBar", data);
        health.AddComponent<UISlider>();
        health.AddComponent<HealthProgressBarController>().SmoothTime = 0.2f;
        Make("Fill", health).AddComponent<UIFilledSprite>().spriteName = "HealthBar";
        var point = Make("PointProgressBar", data);
        point.AddComponent<UISlider>();
        var pointBar = point.AddComponent<PointProgressBarController>();
        pointBar.SmoothTime = 0.2f;
        pointBar.RepeatPoint = 1;
        // The sprite names are listed blue first, then red.
        Sprite(data, "PlayerIcon", "Icons/Blue").gameObject.AddComponent<PlayerIconSpriteController>().SpriteNames = new[] { "Icons/Blue", "Icons/Red" };

        var effect = Make("Effect", ui);
        effect.AddComponent<EffectScreenController>();
        Sprite(effect, "DamageEffect", "Damage").gameObject.AddComponent<DamageEffectSpriteController>().SetTime = 0.5f;
        Sprite(effect, "HealEffect", "Heal").gameObject.AddComponent<HealEffectSpriteController>().SetTime = 0.5f;
        var trophyName = Label(effect, "AcquireTrophyNameLabel");
        // The trophy name label starts disabled and stays hidden until a trophy is drawn.
        trophyName.enabled = false;
        trophyName.gameObject.AddComponent<AcquireTrophyNameLabelController>();
        var trophyType = Sprite(effect, "AcquireTrophyTypeSprite", "");
        // AcquireTrophyTypeSpriteController.Draw enables this sprite, and its Clear disables it
        // again.
        trophyType.enabled = false;
        trophyType.gameObject.AddComponent<AcquireTrophyTypeSpriteController>();
        // The health and level label generators and the defeat generator share this two-entry
        // colour array.
        var colors = new[] { new Color(0, 0.5f, 1), new Color(1, 0.25f, 0) };
        // The label prefab has no parent and is not a root. The chain, health and level generators
        // all copy it.
        var labelPrefab = Make("EffectLabel", null);
        labelPrefab.AddComponent<UILabel>();
        var floating = labelPrefab.AddComponent<EffectLabelController>();
        floating.SetTime = 1;
        floating.MaxOffset = new Vector3(0, 64, 0);
        var chain = Make("ChainEffectLabelGenerator", effect).AddComponent<ChainEffectLabelGenerator>();
        chain.Prefab = labelPrefab;
        chain.EffectScreen = effect;
        var healthLabels = Make("HealthEffectLabelGenerator", effect).AddComponent<HealthEffectLabelGenerator>();
        healthLabels.Prefab = labelPrefab;
        healthLabels.EffectScreen = effect;
        healthLabels.Colors = colors;
        var levelLabels = Make("LevelEffectLabelGenerator", effect).AddComponent<LevelEffectLabelGenerator>();
        levelLabels.Prefab = labelPrefab;
        levelLabels.EffectScreen = effect;
        levelLabels.Colors = colors;
        // The defeat prefab is built the same way and is used only by DefeatEffectSpriteGenerator.
        var defeatPrefab = Make("DefeatEffect", null);
        defeatPrefab.AddComponent<UISprite>().spriteName = "Defeat";
        var burst = defeatPrefab.AddComponent<DefeatEffectSpriteController>();
        burst.SetTime = 0.5f;
        burst.MinScale = Vector3.one;
        burst.MaxScale = Vector3.one * 2;
        var defeat = Make("DefeatEffectSpriteGenerator", effect).AddComponent<DefeatEffectSpriteGenerator>();
        defeat.Prefab = defeatPrefab;
        defeat.EffectScreen = effect;
        defeat.Colors = colors;

        var pause = NewScreen<PauseScreenController>("Pause", "ContinueImageButton", "RetryImageButton", "QuitImageButton", "HelpImageButton");
        ImageButton<AudioImageButtonController>(pause, "SoundImageButton");
        ImageButton<VibrationImageButtonController>(pause, "VibrationImageButton");
        var help = NewScreen<HelpScreenController>("Help", "BackImageButton");
        var miss = NewScreen<MissScreenController>("Miss");
        Sign(miss);
        var fanfare = NewScreen<FanfareScreenController>("Fanfare");
        Sign(fanfare);
        var fail = NewScreen<FailScreenController>("Fail", "RetryImageButton", "QuitImageButton");
        var clear = NewScreen<ClearScreenController>("Clear", "RetryImageButton", "QuitImageButton");
        Label(clear, "NoDamageTimesLabel").gameObject.AddComponent<NoDamageTimesLabelInResultController>();
        Label(clear, "RecoverCountsLabel").gameObject.AddComponent<RecoverCountsLabelInResultController>();

        // The managers; the screen manager last, so that its Start opens the title after the others start.
        var managers = Root("Managers");
        var music = managers.AddComponent<MusicManager>();
        music.MenuAudioClip = Clip("MenuAudioClip");
        music.GameAudioClip = Clip("GameAudioClip");
        managers.AddComponent<AudioSource>();
        managers.AddComponent<MuteController>();
        var sounds = Make("SoundManager", managers).AddComponent<SoundManager>();
        // GetFields returns public fields. Every public AudioClip field gets a clip named after
        // the field, so a new clip field needs no change here.
        foreach (var field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip)) field.SetValue(sounds, Clip(field.Name));
        }
        sounds.gameObject.AddComponent<AudioSource>();
        sounds.gameObject.AddComponent<MuteController>();
        var dataManager = managers.AddComponent<DataManager>();
        // The game timer runs for 60 seconds.
        dataManager.TimeKeeper = new TimeKeeper { MaxTime = 60 };
        dataManager.PlayerColorKeeper = new PlayerColorKeeper();
        dataManager.BluePlayerDataKeeper = PlayerData(ColorType.Blue);
        dataManager.RedPlayerDataKeeper = PlayerData(ColorType.Red);
        dataManager.KillCountKeeper = new KillCountKeeper();
        dataManager.ChainCountKeeper = new ChainCountKeeper();
        dataManager.RecoverCountKeeper = new RecoverCountKeeper();
        dataManager.NoDamageTimeKeeper = new NoDamageTimeKeeper();
        // AchievementManager.Awake copies SetTime into its timer, so the value must be set before
        // LoadScene wakes it.
        managers.AddComponent<AchievementManager>().SetTime = 3;
        managers.AddComponent<SettingsManager>().SpeedKeeper = new SpeedKeeper { MinMobileSpeed = 5, MaxMobileSpeed = 15, MinDesktopSpeed = 5, MaxDesktopSpeed = 15 };
        managers.AddComponent<EscapeController>();
        managers.AddComponent<TargetFrameRateController>().TargetFrameRate = 60;

        var screens = Make("ScreenManager", managers).AddComponent<ScreenManager>();
        screens.GameManager = game;
        // Each screen object is handed to the screen manager through its own field.
        screens.QuitScreen = quit;
        screens.TitleScreen = title;
        screens.MainMenuScreen = mainMenu;
        screens.RecordScreen = record;
        screens.TrophyScreen = trophy;
        screens.OptionScreen = option;
        screens.StageSelectScreen = stageSelect;
        screens.StartScreen = start;
        screens.GameScreen = gameScreen;
        screens.DataScreen = data;
        screens.EffectScreen = effect;
        screens.PauseScreen = pause;
        screens.HelpScreen = help;
        screens.MissScreen = miss;
        screens.FailScreen = fail;
        screens.FanfareScreen = fanfare;
        screens.ClearScreen = clear;

        // The managers wake first, as the screens' OnEnable reads them.
        Roots.Remove(managers);
        // Roots were GameManager, UI, Managers; removing Managers and inserting it at index 0
        // gives Managers, GameManager, UI.
        Roots.Insert(0, managers);
        Engine.LoadScene(Roots.ToArray());
    }
}
