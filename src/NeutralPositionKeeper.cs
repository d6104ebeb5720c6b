using UnityEngine;

/// <summary>
/// NeutralPositionKeeper
/// </summary>
public static class NeutralPositionKeeper
{
    /// <summary>
    /// WorldPosition
    /// </summary>
    public static Vector3 Position { get; private set; }

    /// <summary>
    /// Initialize
    /// </summary>
    public static void Initialize()
    {
    }
}
