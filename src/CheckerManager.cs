/*
 * Holds the trophy thresholds for every difficulty, record type and trophy type, and decides which
 * trophy a stored record has earned. The static constructor reads one comma-separated text
 * resource per difficulty, found by GetFilename, and fills checkers. GetTrophyType then compares
 * those thresholds with RecordManager's stored best for the same difficulty and record type.
 * GetChecker returns a single threshold, for example to build condition text.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class CheckerManager
{
    private static Dictionary<DifficultyType, Dictionary<RecordType, Dictionary<TrophyType, int>>> checkers;

    static CheckerManager()
    {
        checkers =
            new Dictionary<DifficultyType, Dictionary<RecordType, Dictionary<TrophyType, int>>>();
        for (var difficultyType = DifficultyType.Easy; difficultyType < DifficultyType.Sentinel; ++difficultyType)
        {
            var textAsset =
                UnityEngine.Object.Instantiate(Resources.Load(GetFilename(difficultyType))) as TextAsset;
            var text = textAsset.text;
            Resources.UnloadAsset(textAsset);
            textAsset = null;
            // Line breaks are removed so that the values are split on commas alone.
            text = text.Replace("\n", string.Empty);
            text = text.Replace("\r", string.Empty);
            // Drops the final character, so each file must end with exactly one extra character
            // after its last value, such as a trailing comma.
            text = text.Remove(text.Length - 1, 1);
            var texts = text.Split(new char[] { ',' });
            checkers[difficultyType] =
                new Dictionary<RecordType, Dictionary<TrophyType, int>>();
            for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
            {
                checkers[difficultyType][recordType] =
                    new Dictionary<TrophyType, int>();
                for (var trophyType = TrophyType.Bronze; trophyType < TrophyType.Sentinel; ++trophyType)
                {
                    // The file holds three values per record type, in enum order, with bronze,
                    // silver and gold inside each group; a record type of value 2 and a trophy of
                    // value 1 read index 2*3+1 = 7.
                    var index = (int)recordType * (int)TrophyType.Sentinel + (int)trophyType;
                    checkers[difficultyType][recordType][trophyType] =
                        int.Parse(texts[index]);
                }
            }
        }
    }

    private static string GetFilename(DifficultyType difficultyType)
    {
        return string.Format("Texts/Checker{0}", difficultyType);
    }

    public static TrophyType GetTrophyType(
        DifficultyType difficultyType, RecordType recordType)
    {
        var record = RecordManager.GetRecord(difficultyType, recordType);

        // Tries gold first and moves down, so the best trophy whose threshold the record reaches
        // is returned; with thresholds 10, 20 and 30, a record of 25 fails gold and gets silver.
        for (var trophyType = TrophyType.Gold; TrophyType.Bronze <= trophyType; --trophyType)
        {
            var checker = checkers[difficultyType][recordType][trophyType];
            if (checker <= record)
            {
                return trophyType;
            }
        }

        // Sentinel means no trophy, because the record is below even the bronze threshold.
        return TrophyType.Sentinel;
    }

    public static int GetChecker(DifficultyType difficultyType, RecordType recordType, TrophyType trophyType)
    {
        return checkers[difficultyType][recordType][trophyType];
    }
}
