/// <summary>
/// 方向の種類
/// </summary>
public enum DirectionType{
    Left,
    Right,
    Back,
    Forward,
    Sentinel
}
