using UnityEngine;

/// <summary>
/// Transform extensions.
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// Sets the z of localEulerAngles and keeps x and y.
    /// </summary>
    /// <param name="transform">Transform.</param>
    /// <param name="angle">Angle in degrees.</param>
    public static void SetEulerAngleZ(this Transform transform, float angle)
    {
        var angles = transform.localEulerAngles;
        transform.localEulerAngles = new Vector3(angles.x, angles.y, angle);
    }
}
