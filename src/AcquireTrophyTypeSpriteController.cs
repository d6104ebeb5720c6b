using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sprite of the acquired trophy, beside its name label.
/// </summary>
public class AcquireTrophyTypeSpriteController : MonoBehaviour
{
    /// <summary>
    /// Sprite name of each trophy; Sentinel is no trophy.
    /// </summary>
    public static readonly Dictionary<TrophyType, string> SpriteNames = new Dictionary<TrophyType, string>
    {
        { TrophyType.Bronze, "Trophies/Bronze" },
        { TrophyType.Silver, "Trophies/Silver" },
        { TrophyType.Gold, "Trophies/Gold" },
        { TrophyType.Sentinel, "Trophies/None" },
    };

    /// <summary>
    /// Sprite.
    /// </summary>
    UISprite sprite;

    /// <summary>
    /// Awake.
    /// </summary>
    void Awake()
    {
        sprite = GetComponent<UISprite>();
    }

    /// <summary>
    /// Start.
    /// </summary>
    void Start()
    {
        AchievementManager.Instance.DrawAcquireTrophy += (sender, e) => Draw(e.TrophyType);
        AchievementManager.Instance.ClearAcquireTrophy += (sender, e) => Clear();
        AcquireTrophyNameLabelController.Instance.ChangedLeft += (sender, e) => transform.localPosition =
            new Vector3(e.Left, transform.localPosition.y, transform.localPosition.z);
    }

    /// <summary>
    /// Shows the trophy's sprite.
    /// </summary>
    /// <param name="trophyType">Trophy type.</param>
    void Draw(TrophyType trophyType)
    {
        sprite.spriteName = SpriteNames[trophyType];
        sprite.enabled = true;
    }

    /// <summary>
    /// Hides the sprite.
    /// </summary>
    void Clear()
    {
        sprite.enabled = false;
    }

    /// <summary>
    /// A new game hides the sprite.
    /// </summary>
    void StartGame()
    {
        Clear();
    }
}
