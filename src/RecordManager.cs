/*
 * Keeps the best value of every record type for each difficulty, stored in PlayerPrefs under
 * "Record{difficulty}{record}". Missing keys fall back to initialRecords. UpdateRecords compares
 * the current game's figures with the stored bests for the current difficulty and saves any that
 * are higher. Between StartGame and the end of a game, isUpdates shows which record types
 * improved. Clear resets every stored best and the IsFirst flag.
 */
using UnityEngine;
using System.Collections.Generic;

public static class RecordManager
{
    private static Dictionary<DifficultyType, Dictionary<RecordType, int>> records;

    /// <summary>
    /// Keyed by record type only, not by difficulty; it has no entries until StartGame or an
    /// improving UpdateRecord adds them, so IsUpdate needs StartGame to run first.
    /// </summary>
    private static Dictionary<RecordType, bool> isUpdates;

    static RecordManager()
    {
        records = new Dictionary<DifficultyType, Dictionary<RecordType, int>>();
        isUpdates = new Dictionary<RecordType, bool>();
        for (var difficultyType = DifficultyType.Easy; difficultyType < DifficultyType.Sentinel; ++difficultyType)
        {
            records[difficultyType] = new Dictionary<RecordType, int>();
            for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
            {
                LoadRecord(difficultyType, recordType);
            }
        }
        // With no stored value the default of 1 makes IsFirst true. The setter then saves that
        // value, because the field starts as false.
        IsFirst = PlayerPrefs.GetInt("IsFirst", 1) == 1;
    }

    private static bool isFirst = false;
    public static bool IsFirst
    {
        get
        {
            return isFirst;
        }
        set
        {
            // PlayerPrefs is written only when the value really changes.
            if (isFirst == value)
            {
                return;
            }

            isFirst = value;
            PlayerPrefs.SetInt("IsFirst", isFirst ? 1 : 0);
        }
    }

    /// <summary>
    /// Level records start at 1 and all others start at 0; LoadRecord and Clear both use these
    /// values.
    /// </summary>
    private static Dictionary<RecordType, int> initialRecords = new Dictionary<RecordType, int>
    {
        { RecordType.RedPlayerLevel, 1 },
        { RecordType.BluePlayerLevel, 1 },
        { RecordType.KillCount, 0 },
        { RecordType.ChainCount, 0 },
        { RecordType.RecoverCount, 0 },
        { RecordType.NoDamageTime, 0 },
        { RecordType.Clear, 0 },
    };

    public static int GetRecord(DifficultyType difficultyType, RecordType recordType)
    {
        return records[difficultyType][recordType];
    }

    private static void SetRecord(DifficultyType difficultyType, RecordType recordType, int record)
    {
        if (records[difficultyType][recordType] == record)
        {
            return;
        }
        records[difficultyType][recordType] = record;
        SaveRecord(difficultyType, recordType);
    }

    private static string GetRecordName(DifficultyType difficultyType, RecordType recordType)
    {
        return string.Format("Record{0}{1}", difficultyType, recordType);
    }

    private static void LoadRecord(DifficultyType difficultyType, RecordType recordType)
    {
        records[difficultyType][recordType] =
            PlayerPrefs.GetInt(
                GetRecordName(difficultyType, recordType), initialRecords[recordType]);
    }

    private static void SaveRecord(DifficultyType difficultyType, RecordType recordType)
    {
        PlayerPrefs.SetInt(
            GetRecordName(difficultyType, recordType),
            records[difficultyType][recordType]);
    }

    /// <summary>
    /// Only a strictly higher value counts: a stored 12 stays when a game reaches 12, and becomes
    /// 13 (and is flagged) when a game reaches 13.
    /// </summary>
    private static void UpdateRecord(DifficultyType difficultyType, RecordType recordType, int record)
    {
        if (record <= records[difficultyType][recordType])
        {
            return;
        }

        isUpdates[recordType] = true;
        SetRecord(difficultyType, recordType, record);
    }

    /// <summary>
    /// Every update goes to the current difficulty from DifficultyKeeper.
    /// </summary>
    public static void UpdateRecords()
    {
        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.NoDamageTime,
            DataManager.Instance.MaxNoDamageTime);

        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.KillCount,
            DataManager.Instance.KillCount);

        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.ChainCount,
            DataManager.Instance.MaxChainCount);

        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.RecoverCount,
            DataManager.Instance.RecoverCount);

        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.RedPlayerLevel,
            DataManager.Instance.GetLevel(ColorType.Red));

        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.BluePlayerLevel,
            DataManager.Instance.GetLevel(ColorType.Blue));

        // A game in the Fanfare state counts as a clear (1). Otherwise 0 is offered, and it never
        // replaces a stored value.
        UpdateRecord(
            DifficultyKeeper.Difficulty,
            RecordType.Clear,
            StateKeeper.State == StateType.Fanfare ? 1 : 0);
    }

    /// <summary>
    /// Marks every record type as not improved, so IsUpdate reports only what changes during this
    /// game.
    /// </summary>
    public static void StartGame()
    {
        for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
        {
            isUpdates[recordType] = false;
        }
    }

    public static bool IsUpdate(RecordType recordType)
    {
        return isUpdates[recordType];
    }

    /// <summary>
    /// Goes through SetRecord, so only values that differ from their initial values are written
    /// back to PlayerPrefs. isUpdates is left unchanged.
    /// </summary>
    public static void Clear()
    {
        for (var difficultyType = DifficultyType.Easy; difficultyType < DifficultyType.Sentinel; ++difficultyType)
        {
            for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
            {
                SetRecord(difficultyType, recordType, initialRecords[recordType]);
            }
        }

        IsFirst = true;
    }
}
