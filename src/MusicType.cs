/// <summary>
/// 音楽の種類
/// </summary>
public enum MusicType{
    None,
    Menu,
    Game
}
