/// <summary>
/// 色の種類
/// </summary>
public enum ColorType{
    Blue,
    Red,
    Sentinel
}
