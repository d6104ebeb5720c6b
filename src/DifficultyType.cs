/// <summary>
/// 難易度の種類
/// </summary>
public enum DifficultyType{
    Easy,
    Normal,
    Hard,
    Sentinel
}
