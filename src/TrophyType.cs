/// <summary>
/// トロフィーの種類
/// </summary>
public enum TrophyType{
    Bronze,
    Silver,
    Gold,
    Sentinel
}
