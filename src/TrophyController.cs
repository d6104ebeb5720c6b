/*
 * Shows one trophy button for the difficulty and record type set in the inspector. When it is
 * enabled, it asks CheckerManager which trophy the stored record has earned and shows the matching
 * sprite. A click writes a title and that record's gold, silver and bronze conditions into two
 * shared labels. The labels are found by scene path in Start, so OnClick works only after Start
 * has run. GetTrophyConditionText also lets other code build the condition line for a single
 * trophy.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrophyController : MonoBehaviour
{
    public DifficultyType DifficultyType;
    public RecordType RecordType;

    UISprite trophySprite;

    UILabel titleLabel;
    UILabel textLabel;

    /// <summary>
    /// Record names used in the title after the bracketed difficulty, for example "[Easy]Chain
    /// count".
    /// </summary>
    private static Dictionary<RecordType, string> recordTexts = new Dictionary<RecordType, string>{
        { RecordType.NoDamageTime, "No damage time"},
        { RecordType.KillCount, "Defeat count" },
        { RecordType.ChainCount, "Chain count" },
        { RecordType.RecoverCount, "Recover count" },
        { RecordType.RedPlayerLevel, "Red player level" },
        { RecordType.BluePlayerLevel, "Blue player level" },
        { RecordType.Clear, "Clear" },
   };

    /// <summary>
    /// Each "{0}" is filled with the threshold from CheckerManager. The Clear text has no
    /// placeholder, so its threshold is not shown.
    /// </summary>
    private static readonly Dictionary<RecordType, string> TrophyConditionTexts = new Dictionary<RecordType, string>{
        { RecordType.NoDamageTime, "No damage for {0} seconds"},
        { RecordType.KillCount, "Defeat {0} monsters" },
        { RecordType.ChainCount, "Reach chain count of {0}" },
        { RecordType.RecoverCount, "Reach recovered count of {0}" },
        { RecordType.RedPlayerLevel, "Reach red player level {0}" },
        { RecordType.BluePlayerLevel, "Reach blue player level {0}" },
        { RecordType.Clear, "Clear" },
    };

    private static readonly Dictionary<TrophyType, string> TrophyTexts = new Dictionary<TrophyType, string>{
        { TrophyType.Bronze, "Bronze" },
        { TrophyType.Silver, "Silver" },
        { TrophyType.Gold, " Gold " },
    };

    void Awake()
    {
        // The sprite is the first UISprite under the child named "Trophy".
        trophySprite = transform.Find("Trophy").GetComponentInChildren<UISprite>();
    }

    void Start()
    {
        titleLabel = GameObject.Find("Center/05-TitleLabel").GetComponent<UILabel>();
        textLabel = GameObject.Find("Center/06-TextLabel").GetComponent<UILabel>();
    }

    void Update()
    {

    }

    void OnEnable()
    {
        // Sentinel comes back when no trophy is earned, so SpriteNames must have an entry for it
        // too.
        var trophyType = CheckerManager.GetTrophyType(DifficultyType, RecordType);
        trophySprite.enabled = false;
        trophySprite.enabled = true;
        trophySprite.spriteName = AcquireTrophyTypeSpriteController.SpriteNames[trophyType];
    }

    void OnClick()
    {
        titleLabel.text = GetTitleText(DifficultyType, RecordType);
        textLabel.text = GetText(DifficultyType, RecordType);
    }

    private static string GetTitleText(DifficultyType difficultyType, RecordType recordType)
    {
        return string.Format(
            "[{0}]{1}",
            difficultyType,
            recordTexts[recordType]);
    }

    public static string GetTrophyConditionText(
        DifficultyType difficultyType, RecordType recordType, TrophyType trophyType)
    {
        return string.Format(
            TrophyConditionTexts[recordType],
            CheckerManager.GetChecker(difficultyType, recordType, trophyType));
    }

    private static string GetText(DifficultyType difficultyType, RecordType recordType)
    {
        // Clear has no threshold lines, so its text label is left empty.
        if (recordType == RecordType.Clear)
        {
            return string.Empty;
        }

        var stringBuilder = new System.Text.StringBuilder();
        // Gold is listed first. The inner Format only places the label and the template, keeping
        // the template's "{0}", and AppendFormat then puts in the threshold, for example
        // "[Silver]Defeat 20 monsters".
        for (var trophyType = TrophyType.Gold; TrophyType.Bronze <= trophyType; --trophyType)
        {
            stringBuilder.AppendFormat(
                string.Format("[{0}]{1}\n", TrophyTexts[trophyType], TrophyConditionTexts[recordType]),
                CheckerManager.GetChecker(difficultyType, recordType, trophyType));
        }
        return stringBuilder.ToString();
    }
}
