using UnityEngine;

/// <summary>
/// Keeps the player's position on the interface's screen, for the effects shown at it.
/// </summary>
public class PlayerScreenPointKeeper : MonoBehaviour
{
    /// <summary>
    /// Instance.
    /// </summary>
    public static PlayerScreenPointKeeper Instance { get; private set; }

    /// <summary>
    /// ScreenPoint.
    /// </summary>
    public Vector3 ScreenPoint { get; private set; }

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

    /// <summary>
    /// Update.
    /// </summary>
    void Update()
    {
        ScreenPoint = WorldToScreenPoint.Convert(transform.position);
    }
}
