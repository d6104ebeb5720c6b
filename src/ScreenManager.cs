using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// スクリーン画面管理。
/// </summary>
public class ScreenManager : MonoBehaviour {

    /// <summary>
    /// ゲーム管理ゲーム物体。
    /// </summary>
    public GameObject GameManager;

    /// <summary>
    /// 終了画面。
    /// </summary>
    public GameObject QuitScreen;

    /// <summary>
    /// タイトル画面。
    /// </summary>
    public GameObject TitleScreen;

    /// <summary>
    /// メインメニュー画面。
    /// </summary>
    public GameObject MainMenuScreen;

    /// <summary>
    /// 記録画面。
    /// </summary>
    public GameObject RecordScreen;

    /// <summary>
    /// 集めたトロフィー画面。
    /// </summary>
    public GameObject TrophyScreen;

    /// <summary>
    /// オプション画面。
    /// </summary>
    public GameObject OptionScreen;

    /// <summary>
    /// ステージ選択画面。
    /// </summary>
    public GameObject StageSelectScreen;

    /// <summary>
    /// 開始画面。
    /// </summary>
    public GameObject StartScreen;

    /// <summary>
    /// ゲーム画面。
    /// </summary>
    public GameObject GameScreen;

    /// <summary>
    /// データ画面。
    /// </summary>
    public GameObject DataScreen;

    /// <summary>
    /// エフェクト画面。
    /// </summary>
    public GameObject EffectScreen;

    /// <summary>
    /// 一時停止画面。
    /// </summary>
    public GameObject PauseScreen;

    /// <summary>
    /// ヘルプ画面。
    /// </summary>
    public GameObject HelpScreen;

    /// <summary>
    /// ミス画面。
    /// </summary>
    public GameObject MissScreen;

    /// <summary>
    /// 失敗画面。
    /// </summary>
    public GameObject FailScreen;

    /// <summary>
    /// クリア演出画面。
    /// </summary>
    public GameObject FanfareScreen;

    /// <summary>
    /// クリア画面。
    /// </summary>
    public GameObject ClearScreen;

    /// <summary>
    /// 画面。
    /// </summary>
    System.Collections.Generic.Dictionary<ScreenType, GameObject> screens;

    /// <summary>
    /// スクリーン画面管理。
    /// </summary>
    public static ScreenManager Instance { get; private set; }

    /// <summary>
    /// スクリーン画面種類。
    /// </summary>
    enum ScreenType {
        Quit,
        Title,
        MainMenu,
        Record,
        Trophy,
        Option,
        StageSelect,
        Start,
        Game,
        Data,
        Effect,
        Pause,
        Help,
        Miss,
        Fail,
        Fanfare,
        Clear
    }

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        if (Instance == null) {
            // 初期化。
            Instance = this;
        }
        else {
            // ゲーム物体削除。
            Destroy(gameObject);
        }
        // 画面作成。
        CreateScreens();
    }

    /// <summary>
    /// 開始時処理。
    /// </summary>
    void Start() {
        // タイトル画面処理呼び出し。
        NextTitleScreen();
    }

    /// <summary>
    /// 画面作成。
    /// </summary>
    void CreateScreens() {
        // 画面内包。
        screens = new System.Collections.Generic.Dictionary<ScreenType, GameObject>();
        // 終了。
        screens.Add(ScreenType.Quit, QuitScreen);
        // タイトル。
        screens.Add(ScreenType.Title, TitleScreen);
        // メインメニュー。
        screens.Add(ScreenType.MainMenu, MainMenuScreen);
        // 記録。
        screens.Add(ScreenType.Record, RecordScreen);
        // 集めたトロフィー。
        screens.Add(ScreenType.Trophy, TrophyScreen);
        // オプション。
        screens.Add(ScreenType.Option, OptionScreen);
        // ステージ選択。
        screens.Add(ScreenType.StageSelect, StageSelectScreen);
        // 開始。
        screens.Add(ScreenType.Start, StartScreen);
        // ゲーム。
        screens.Add(ScreenType.Game, GameScreen);
        // データ。
        screens.Add(ScreenType.Data, DataScreen);
        // エフェクト。
        screens.Add(ScreenType.Effect, EffectScreen);
        // 一時停止。
        screens.Add(ScreenType.Pause, PauseScreen);
        // ヘルプ。
        screens.Add(ScreenType.Help, HelpScreen);
        // ミス。
        screens.Add(ScreenType.Miss, MissScreen);
        // 失敗。
        screens.Add(ScreenType.Fail, FailScreen);
        // クリア演出。
        screens.Add(ScreenType.Fanfare, FanfareScreen);
        // クリア。
        screens.Add(ScreenType.Clear, ClearScreen);
    }
    
    /// <summary>
    /// 推移。
    /// </summary>
    /// <param name="activeScreenTypes">活性化画面種類。</param>
    void Transit(params ScreenType[] activeScreenTypes) {
        // 活性化画面。
        ActiveScreens(activeScreenTypes);
        // 不活性化画面。
        PassiveScreens(activeScreenTypes);
    }

    /// <summary>
    /// 活性化画面。
    /// </summary>
    /// <param name="activeScreenTypes">活性化画面種類。</param>
    void ActiveScreens(params ScreenType[] activeScreenTypes) {
        foreach (var screenType in Enum.GetValues(typeof(ScreenType)).Cast<ScreenType>().Where(screenType => Array.Exists(activeScreenTypes, activeScreenType => activeScreenType == screenType))) {
            // 活性化適用。
            screens[screenType].SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// 不活性化画面。
    /// </summary>
    /// <param name="activeScreenTypes">活性化画面種類。</param>
    void PassiveScreens(params ScreenType[] activeScreenTypes) {
        foreach (var screenType in Enum.GetValues(typeof(ScreenType)).Cast<ScreenType>().Where(screenType => Array.Exists(activeScreenTypes, activeScreenType => activeScreenType == screenType) == false)) {
            // 不活性化適用。
            screens[screenType].SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// ゲーム活性化設定。
    /// </summary>
    /// <param name="state">状態。</param>
    void SetGameActive(bool state) {
        // ゲーム管理ゲーム物体活性化設定。
        GameManager.SetActiveRecursively(state);
    }

    /// <summary>
    /// ゲーム初期化。
    /// </summary>
    void InitializeGame() {
        if (DataManager.Instance != null) {
            // データ管理のゲーム開始処理呼び出し。
            DataManager.Instance.StartGame();
        }
        if (AchievementManager.Instance != null) {
            // 成果管理のゲーム開始処理呼び出し。
            AchievementManager.Instance.StartGame();
        }
        // メッセージブロードキャストし、ゲーム開始通知処理をゲーム管理ゲーム物体配下のすべてのゲーム物体に送信。
        GameManager.BroadcastMessage("StartGame");
        if (DataScreen.active == true) {
            // メッセージブロードキャストし、ゲーム開始通知処理をすべてのゲーム物体に送信。
            DataScreen.BroadcastMessage("StartGame");
        }
        if (EffectScreen.active == true) {
            // メッセージブロードキャストし、ゲーム開始通知処理をすべてのゲーム物体に送信。
            EffectScreen.BroadcastMessage("StartGame");
        }
    }

    /// <summary>
    /// 続けて終了画面。
    /// </summary>
    public void NextQuitScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Quit;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.Quit, ScreenType.Title);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けてタイトル画面。
    /// </summary>
    public void NextTitleScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Title;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.Title);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けてメインメニュー画面。
    /// </summary>
    public void NextMainMenuScreen() {
        // 状態設定。
        StateKeeper.State = StateType.MainMenu;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.MainMenu);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けて記録画面 。
    /// </summary>
    public void NextRecordScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Record;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.Record);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けて集めたトロフィー画面。
    /// </summary>
    public void NextTrophyScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Trophy;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.Trophy);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けてオプション画面。
    /// </summary>
    public void NextOptionScreen() {
        // 状態。
        StateKeeper.State = StateType.Option;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.Option);
        // ゲーム活性化設定。
        SetGameActive(false);
    }

    /// <summary>
    /// 続けてステージ選択画面。
    /// </summary>
    public void NextStageSelectScreen() {
        // 状態。
        StateKeeper.State = StateType.StageSelect;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // 推移。
        Transit(ScreenType.StageSelect);
        // ゲーム活性化設定。
        SetGameActive(false);
    }
    
    /// <summary>
    /// 続けて開始画面。
    /// </summary>
    public void NextStartScreen() {
        if (RecordManager.IsFirst == true) {
            // 状態。
            StateKeeper.State = StateType.Help;
            // 推移。
            Transit(ScreenType.Help);
        }
        else {
            // 状態。
            StateKeeper.State = StateType.Start;
            // 推移。
            Transit(ScreenType.Start, ScreenType.Data, ScreenType.Effect);
        }
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // メニューで曲再生。
        MusicManager.Instance.Play(MusicType.Menu);
        // ゲーム活性化設定。
        SetGameActive(true);
        // ゲーム初期化。
        InitializeGame();
    }

    /// <summary>
    /// 続けて一時停止画面。
    /// </summary>
    public void NextPauseScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Pause;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // ゲームで曲再生。
        MusicManager.Instance.Play(MusicType.Game);
        // 推移。
        Transit(ScreenType.Data, ScreenType.Effect, ScreenType.Pause);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// 続けてヘルプ画面。
    /// </summary>
    public void NextHelpScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Help;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 0;
        // 推移。
        Transit(ScreenType.Help);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// 続けて失敗画面。
    /// </summary>
    public void NextFailScreen() {
        // 状態設定。
        StateKeeper.State = StateType.Fail;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // 曲停止。
        MusicManager.Instance.Stop();
        // 推移。
        Transit(ScreenType.Effect, ScreenType.Fail);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// 続けてクリア画面。
    /// </summary>
    public void NextClearScreen() {
        // 状態。
        StateKeeper.State = StateType.Clear;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // 曲停止。
        MusicManager.Instance.Stop();
        // 推移。
        Transit(ScreenType.Effect, ScreenType.Clear);
        // ゲーム活性化設定。
        SetGameActive(true);
    }
    
    /// <summary>
    /// ゲームスタート。
    /// </summary>
    public void StartGame() {
        // 状態。
        StateKeeper.State = StateType.Game;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // ゲームで曲再生。
        MusicManager.Instance.Play(MusicType.Game);
        // 推移。
        Transit(ScreenType.Game, ScreenType.Data, ScreenType.Effect);
        // ゲーム活性化設定。
        SetGameActive(true);
        // 中立座標の初期化処理呼び出し。
        NeutralPositionKeeper.Initialize();
    }

    /// <summary>
    /// ゲームコンティニュー。
    /// </summary>
    public void ContinueGame() {
        // 状態。
        StateKeeper.State = StateType.Game;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // ゲームで曲再生。
        MusicManager.Instance.Play(MusicType.Game);
        // 推移。
        Transit(ScreenType.Game, ScreenType.Data, ScreenType.Effect);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// ゲームリトライ。
    /// </summary>
    public void RetryGame() {
        // 続けて開始画面。
        NextStartScreen();
    }

    /// <summary>
    /// ゲームクイット。
    /// </summary>
    public void QuitGame() {
        // 続けてステージ選択画面。
        NextStageSelectScreen();
    }

    /// <summary>
    /// ゲームフェイル。
    /// </summary>
    public void FailGame() {
        // 状態。
        StateKeeper.State = StateType.Miss;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // 曲停止。
        MusicManager.Instance.Stop();
        // サウンド再生。
        SoundManager.Instance.Play(SoundType.Fail);
        // 推移。
        Transit(ScreenType.Data, ScreenType.Effect, ScreenType.Miss);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// ゲームクリア。
    /// </summary>
    public void ClearGame() {
        // 状態。
        StateKeeper.State = StateType.Fanfare;
        // 時の示度設定。
        TimeScaleKeeper.TimeScale = 1;
        // 曲停止。
        MusicManager.Instance.Stop();
        // サウンド再生。
        SoundManager.Instance.Play(SoundType.Clear);
        // 推移。
        Transit(ScreenType.Data, ScreenType.Effect, ScreenType.Fanfare);
        // ゲーム活性化設定。
        SetGameActive(true);
    }

    /// <summary>
    /// アプリケーション終了。
    /// </summary>
    public void ApplicationQuit() {
        // アプリケーション終了。
        Application.Quit();
    }
}
