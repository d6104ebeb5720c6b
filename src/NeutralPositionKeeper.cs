using UnityEngine;

/// <summary>
/// NeutralPositionKeeper
/// </summary>
public static class NeutralPositionKeeper
{
    /// <summary>
    /// Position
    /// </summary>
    public static Vector3 Position { get; private set; }

    /// <summary>
    /// Initialize
    /// </summary>
    public static void Initialize()
    {
        Position = new Vector3(-Input.acceleration.y, 0, Input.acceleration.x);
    }
}
