// The rules that the jobs rest on, grouped by class, where a job test does not already pass.
using Assets.Scripts.Datas.Datas;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests that pin the rules of the game's keepers and managers. Each test first prepares the game
/// through Play.Title or Play.Start, then drives one keeper and asserts what it reports. Game
/// state, DataManager.Instance, RecordManager's records and the static events are all shared, so
/// handlers are removed before the closing assertions.
/// </summary>
public class Rules
{
    static void InGame()
    {
        // Sets the Game state after Play.Title, since keepers that check the state can refuse to
        // act outside it (see the Pause step below).
        Play.Title();
        StateKeeper.State = StateType.Game;
    }

    [Fact]
    public void HealthKeeperClampsHealthAndKnowsPinchAndDeath()
    {
        InGame();
        var health = new HealthKeeper { MaxHealth = 3 };
        health.StartGame();
        var damaged = 0;
        System.Action count = () => damaged++;
        HealthKeeper.Damaged += count;
        // Healing at full health stays at MaxHealth 3, so Health is clamped at the top.
        health.Heal();
        Assert.Equal(3, health.Health);
        health.Damage();
        health.Damage();
        // Two hits leave 1 of 3, which counts as a pinch, and Amount is Health over MaxHealth,
        // 1/3.
        Assert.True(health.IsPinch);
        Assert.Equal(1f / 3, health.Amount, 3);
        health.Damage();
        health.Damage();
        HealthKeeper.Damaged -= count;
        Assert.Equal(0, health.Health);
        Assert.True(health.IsDead);
        Assert.False(health.IsPinch);
        // Four hits raise Damaged four times, although only three were needed to reach the clamp
        // at zero.
        Assert.Equal(4, damaged);
        // Outside the Game state, Heal leaves a dead player at 0.
        StateKeeper.State = StateType.Pause;
        health.Heal();
        Assert.Equal(0, health.Health);
    }

    [Fact]
    public void ChainCountKeeperBonusIsTheChainLessOneUpToFour()
    {
        InGame();
        var chain = new ChainCountKeeper();
        // The bonus is -1 before any chain. After i counts it is i-1 capped at 4: 1 gives 0, 5
        // gives 4 and 7 still gives 4.
        Assert.Equal(-1, chain.PointCorrection);
        for (var i = 1; i <= 7; i++)
        {
            chain.Count();
            Assert.Equal(Mathf.Min(i - 1, 4), chain.PointCorrection);
        }
        // Reset clears the current chain but keeps the best chain of 7.
        chain.Reset();
        Assert.Equal(0, chain.ChainCount);
        Assert.Equal(7, chain.MaxChainCount);
    }

    [Fact]
    public void LevelKeeperClimbsSeveralLevelsAtOnceOnItsOwnColoursPoints()
    {
        Play.Start();
        var blue = DataManager.Instance.BluePlayerDataKeeper;
        blue.PointKeeper.Receive(12);
        // Receiving 12 leaves 11 points.
        Assert.Equal(11, blue.Point);
        var ups = 0;
        System.Action count = () => ups++;
        LevelKeeper.LevelUpped += count;
        // One call climbs blue from 1 to 3 but raises LevelUpped once. Red has no points and stays
        // at level 1.
        blue.LevelKeeper.LevelUp();
        DataManager.Instance.RedPlayerDataKeeper.LevelKeeper.LevelUp();
        LevelKeeper.LevelUpped -= count;
        Assert.Equal(3, blue.Level);
        Assert.Equal(1, ups);
        Assert.Equal(1, DataManager.Instance.GetLevel(ColorType.Red));
    }

    /// <summary>
    /// Counts one kill and updates records until the stored Hard kill record reaches the target.
    /// </summary>
    static void KillsUpTo(int record)
    {
        while (RecordManager.GetRecord(DifficultyType.Hard, RecordType.KillCount) < record)
        {
            DataManager.Instance.KillCountKeeper.Count();
            RecordManager.UpdateRecords();
        }
    }

    [Fact]
    public void RecordManagerKeepsOnlyStrictlyHigherFiguresAndCheckerManagerPicksTheBestTrophy()
    {
        Play.Start("Hard");
        var stored = RecordManager.GetRecord(DifficultyType.Hard, RecordType.KillCount);
        for (var i = 0; i < stored; i++) DataManager.Instance.KillCountKeeper.Count();
        RecordManager.UpdateRecords();
        // Equalling the stored record does not mark it updated. One kill more does.
        Assert.False(RecordManager.IsUpdate(RecordType.KillCount));
        KillsUpTo(stored + 1);
        Assert.True(RecordManager.IsUpdate(RecordType.KillCount));

        Assert.Equal(8, CheckerManager.GetChecker(DifficultyType.Normal, RecordType.ChainCount, TrophyType.Silver));
        Assert.Equal(1, CheckerManager.GetChecker(DifficultyType.Hard, RecordType.Clear, TrophyType.Gold));
        KillsUpTo(14);
        // The Hard kill trophy boundaries: 14 gives Sentinel, 24 Bronze, 25 Silver and 41 Gold.
        Assert.Equal(TrophyType.Sentinel, CheckerManager.GetTrophyType(DifficultyType.Hard, RecordType.KillCount));
        KillsUpTo(24);
        Assert.Equal(TrophyType.Bronze, CheckerManager.GetTrophyType(DifficultyType.Hard, RecordType.KillCount));
        KillsUpTo(25);
        Assert.Equal(TrophyType.Silver, CheckerManager.GetTrophyType(DifficultyType.Hard, RecordType.KillCount));
        KillsUpTo(41);
        Assert.Equal(TrophyType.Gold, CheckerManager.GetTrophyType(DifficultyType.Hard, RecordType.KillCount));
    }

    [Fact]
    public void TimerCountsOnlyWhileStartedAndStopsAtItsTime()
    {
        Play.Start();
        var timer = new Timer { SetTime = 0.05f };
        // Before Start, Update adds nothing.
        timer.Update();
        Assert.Equal(0, timer.ElapsedTime);
        timer.Start();
        timer.Update();
        timer.Update();
        Assert.False(timer.IsElapsed);
        timer.Update();
        timer.Update();
        Assert.True(timer.IsElapsed);
        // ElapsedTime stops at SetTime, so Amount tops out at 1.
        Assert.Equal(0.05f, timer.ElapsedTime);
        Assert.Equal(1, timer.Amount);
        timer.Reset();
        timer.Update();
        // After Reset, Update adds nothing, so Reset also stops the timer.
        Assert.Equal(0, timer.Amount);
    }
}
