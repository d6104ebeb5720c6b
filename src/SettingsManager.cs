using UnityEngine;
using Assets.Scripts.Datas.Settings;

/// <summary>
/// Holds the settings set in the inspector.
/// </summary>
public class SettingsManager : MonoBehaviour
{
    /// <summary>
    /// SpeedKeeper.
    /// </summary>
    public SpeedKeeper SpeedKeeper;

    /// <summary>
    /// Instance.
    /// </summary>
    public static SettingsManager Instance { get; private set; }

    /// <summary>
    /// MobileSpeed.
    /// </summary>
    public float MobileSpeed
    {
        get { return SpeedKeeper.MobileSpeed; }
    }

    /// <summary>
    /// Awake.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
