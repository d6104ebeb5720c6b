/// <summary>
/// 状態の種類
/// </summary>
public enum StateType{
    Quit,
    Title,
    MainMenu,
    Record,
    Trophy,
    Option,
    StageSelect,
    Start,
    /// <summary>
    /// Several controllers respond to events only while the state is Game.
    /// </summary>
    Game,
    Pause,
    Help,
    Miss,
    Fail,
    Fanfare,
    Clear
}
