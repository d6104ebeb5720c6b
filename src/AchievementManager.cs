using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Notices the trophies earned during a game and shows each for a while.
/// </summary>
public class AchievementManager : MonoBehaviour
{
    /// <summary>
    /// How long an acquired trophy is shown.
    /// </summary>
    public float SetTime;

    /// <summary>
    /// Raised when a better trophy is earned.
    /// </summary>
    public event EventHandler<AcquiredTrophyEventArgs> DrawAcquireTrophy;

    /// <summary>
    /// Raised when the shown trophy is taken away.
    /// </summary>
    public event EventHandler<AcquiredTrophyEventArgs> ClearAcquireTrophy;

    /// <summary>
    /// Instance.
    /// </summary>
    public static AchievementManager Instance { get; private set; }

    /// <summary>
    /// The trophy noted for each record type; Sentinel is none.
    /// </summary>
    Dictionary<RecordType, TrophyType> trophyTypes = new Dictionary<RecordType, TrophyType>();

    /// <summary>
    /// Counts how long the trophy is shown.
    /// </summary>
    Timer timer = new Timer();

    /// <summary>
    /// The shown trophy, or null.
    /// </summary>
    AcquiredTrophyEventArgs shown;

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
        timer.SetTime = SetTime;
    }

    /// <summary>
    /// Notes the trophies already earned at the current difficulty.
    /// </summary>
    public void StartGame()
    {
        for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
        {
            trophyTypes[recordType] = CheckerManager.GetTrophyType(DifficultyKeeper.Difficulty, recordType);
        }
    }

    /// <summary>
    /// Update.
    /// </summary>
    void Update()
    {
        if (StateKeeper.State == StateType.Game || StateKeeper.State == StateType.Fanfare)
        {
            for (var recordType = RecordType.NoDamageTime; recordType < RecordType.Sentinel; ++recordType)
            {
                var trophyType = CheckerManager.GetTrophyType(DifficultyKeeper.Difficulty, recordType);
                if (Rank(trophyType) <= Rank(trophyTypes[recordType]))
                {
                    continue;
                }
                trophyTypes[recordType] = trophyType;
                Draw(new AcquiredTrophyEventArgs(trophyType, recordType));
            }
        }

        timer.Update();
        if (shown == null || !timer.IsElapsed)
        {
            return;
        }
        if (ClearAcquireTrophy != null)
        {
            ClearAcquireTrophy(this, shown);
        }
        shown = null;
    }

    /// <summary>
    /// Shows an acquired trophy.
    /// </summary>
    /// <param name="e">The trophy and its record type.</param>
    void Draw(AcquiredTrophyEventArgs e)
    {
        shown = e;
        timer.Reset();
        timer.Start();
        if (DrawAcquireTrophy != null)
        {
            DrawAcquireTrophy(this, e);
        }
        SoundManager.Instance.Play(SoundType.AcquireTrophy);
    }

    /// <summary>
    /// Bronze, silver and gold rise in order; Sentinel, no trophy, is below them all.
    /// </summary>
    static int Rank(TrophyType trophyType)
    {
        return trophyType == TrophyType.Sentinel ? -1 : (int)trophyType;
    }
}
