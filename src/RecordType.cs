/// <summary>
/// 記録の種類
/// </summary>
public enum RecordType{
    NoDamageTime,
    KillCount,
    ChainCount,
    RecoverCount,
    RedPlayerLevel,
    BluePlayerLevel,
    Clear,
    /// <summary>
    /// Sentinel comes last, so its value equals the number of members before it, seven.
    /// </summary>
    Sentinel
}
