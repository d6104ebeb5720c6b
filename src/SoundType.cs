/// <summary>
/// 音の種類
/// </summary>
public enum SoundType{
    /// <summary>
    /// None takes the value zero, which is the default of any unset field of this type.
    /// </summary>
    None,
    Fail,
    Clear,
    OK,
    Cancel,
    Damage,
    Heal,
    DefeatBlueMonster,
    DefeatRedMonster,
    ChangeColor,
    Countdown,
    AcquireTrophy
}
