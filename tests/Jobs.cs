// One test a job, through the scene as the start builds it, driven as a player would.
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the one shared scene from Play through clicks, taps, tilts, escape presses and
/// frame waits via Host. It then checks state in the managers, the captured console lines in
/// Play.Output and the saved file in Play.Prefs. Tests run one at a time on that scene, so most
/// begin with Play.Title or Play.Start. Static settings such as speed are put back by the test
/// itself, while Play.Title restores sound, vibration and the first-play flag.
/// </summary>
public class Jobs
{
    static DataManager Data
    {
        get { return DataManager.Instance; }
    }

    [Fact]
    public void StartShowsTheTitleWithMenuMusic()
    {
        // Play's static constructor captures both right after the scene's first frame, before any
        // Play method runs, so later tests cannot change them.
        Assert.Equal(StateType.Title, Play.FirstState);
        Assert.Contains("audio: play MenuAudioClip", Play.FirstOutput);
    }

    [Fact]
    public void MenusLeadToEachScreenAndBack()
    {
        Play.Title();
        var steps = new[]
        {
            "PlayImageButton", "MainMenu", "StageSelectImageButton", "StageSelect", "BackImageButton", "MainMenu",
            "RecordImageButton", "Record", "escape", "MainMenu", "TrophyImageButton", "Trophy", "BackImageButton", "MainMenu",
            "OptionImageButton", "Option", "escape", "MainMenu", "StageSelectImageButton", "StageSelect", "escape", "MainMenu",
            "escape", "Title",
        };
        // steps is read in pairs: an input at the even index, either a button path or escape for
        // Host.Escape, and after it the state expected, compared as StateType's ToString. For
        // example, clicking PlayImageButton must give MainMenu.
        for (var i = 0; i < steps.Length; i += 2)
        {
            if (steps[i] == "escape") Host.Escape();
            else Play.Click(steps[i]);
            Assert.Equal(steps[i + 1], StateKeeper.State.ToString());
        }
    }

    [Fact]
    public void QuitScreenCancelsOrQuits()
    {
        Play.Title();
        Host.Escape();
        Assert.Equal(StateType.Quit, StateKeeper.State);
        // Host.Click is called directly because Play.Click fails on false; with the quit screen
        // up, the title's play button must refuse the click.
        Assert.False(Host.Click("PlayImageButton"));
        Play.Click("CancelImageButton");
        Assert.Equal(StateType.Title, StateKeeper.State);
        Assert.False(Application.isQuitRequested);
        Host.Escape();
        Play.Click("OKImageButton");
        Assert.True(Application.isQuitRequested);
        Assert.Contains("application: quit", Play.Output);
    }

    [Fact]
    public void FirstPlayShowsHelpThenTheStartScreen()
    {
        Play.Title();
        // Set after Play.Title, which clears it, so this run takes the first-play path through
        // Help.
        RecordManager.IsFirst = true;
        Play.Click("PlayImageButton", "StageSelectImageButton", "EasyDifficultyImageButton");
        Assert.Equal(StateType.Help, StateKeeper.State);
        Play.Click("BackImageButton");
        Assert.Equal(StateType.Start, StateKeeper.State);
        Assert.False(RecordManager.IsFirst);
        // Play.Prefs reads the file itself, so this checks that the flag was written out, not only
        // changed in memory.
        Assert.Contains("IsFirst=0", Play.Prefs);
    }

    [Fact]
    public void StartingAGameResetsItAndTakesTheTiltAsNeutral()
    {
        Play.Start();
        Play.Touch(Scene.BlueMonster);
        Assert.Equal(1, Data.KillCount);
        Host.Escape();
        Play.Click("RetryImageButton");
        Assert.Equal(StateType.Start, StateKeeper.State);
        Assert.Equal(0, Data.KillCount);
        Assert.Equal(0, Data.GetPoint(ColorType.Blue));
        Assert.Equal(61, Data.RemainTime);
        // The tilt held when Start is clicked becomes the neutral: Tilt(0.2, 0.1) is stored as
        // (-0.1, 0, 0.2), so the second argument lands negated in x and the first in z.
        Host.Tilt(0.2f, 0.1f);
        Play.Click("StartImageButton");
        Assert.Equal(StateType.Game, StateKeeper.State);
        Assert.Contains("audio: play GameAudioClip", Play.Output);
        Assert.Equal(new Vector3(-0.1f, 0, 0.2f), NeutralPositionKeeper.Position);
        // With that same tilt still held, the ball must stay within 0.01 of the origin after a
        // second of play.
        Host.Wait(1);
        Assert.True(Scene.Player.transform.position.magnitude < 0.01f);
    }

    /// <summary>
    /// Starts a fresh Easy game at the given speed, holds a tilt of 0.3 on the first axis for one
    /// second and returns the ball's z. The speed is static and stays set after this returns.
    /// </summary>
    static float Roll(float speed)
    {
        SystemDataManager.Speed = speed;
        Play.Start();
        Host.Tilt(0.3f, 0);
        Host.Wait(1);
        return Scene.Player.transform.position.z;
    }

    [Fact]
    public void TiltMovesTheBallFasterWithTheSpeedSettingAndTiltsTheStage()
    {
        var slow = Roll(0);
        // Read while the slow roll's tilt is still held. Since w is the cosine of half the turn
        // angle, w below 0.999 means a turn of more than about 5 degrees.
        var stage = GameObject.Find("GameManager/Stage").transform.rotation;
        var fast = Roll(1);
        // Put back before the asserts, so a failing assert cannot leave a changed speed for later
        // tests.
        SystemDataManager.Speed = 0.5f;
        Assert.True(slow > 0.5f, "slow " + slow);
        Assert.True(fast > slow * 2, "fast " + fast);
        Assert.True(stage.w < 0.999f);
    }

    [Fact]
    public void TapSwitchesColourButNotOnThePauseButton()
    {
        Play.Start();
        // The tap below must update the live icon, while these destroyed copies keep Icons/Blue
        // and the 0.5 set on the bar.
        var goneIcon = Play.Gone("Data/PlayerIcon").GetComponent<UISprite>();
        var goneBar = Play.Gone("Data/PointProgressBar").GetComponent<UISlider>();
        goneBar.sliderValue = 0.5f;
        Host.Tap(640, 360);
        Assert.Equal(ColorType.Red, Data.PlayerColor);
        Assert.Contains("audio: one-shot ChangeColorAudioClip", Play.Output);
        Assert.Equal("Icons/Red", Play.Sprite("Data/PlayerIcon"));
        Assert.Equal("Icons/Blue", goneIcon.spriteName);
        Assert.Equal(0.5f, goneBar.sliderValue);
        // A tap at the spot the test treats as the pause button must neither switch colour nor
        // pause.
        Host.Tap(1216, 656);
        Assert.Equal(ColorType.Red, Data.PlayerColor);
        Assert.Equal(StateType.Game, StateKeeper.State);
    }

    [Fact]
    public void MonstersAndHeartsEnterAtTheDifficultysInterval()
    {
        Play.Start();
        // The times add up: there is no monster at 1.9 s and one at 2.1 s; there is no heart at
        // 7.6 s and one by 8.1 s.
        Host.Wait(1.9f);
        Assert.Equal(0, Play.Children("GameManager/Monsters"));
        Host.Wait(0.2f);
        Assert.Equal(1, Play.Children("GameManager/Monsters"));
        Host.Wait(5.5f);
        Assert.Equal(0, Play.Children("GameManager/Hearts"));
        Host.Wait(0.5f);
        Assert.Equal(1, Play.Children("GameManager/Hearts"));
    }

    [Fact]
    public void DefeatCountsChainsScoresAndLevels()
    {
        Play.Start();
        var monster = Play.Touch(Scene.BlueMonster);
        // Uses == rather than Assert.Null, because a destroyed Unity object is still a non-null
        // reference and only its overloaded equality reports null.
        Assert.True(monster == null);
        Assert.Contains("audio: one-shot DefeatBlueMonsterAudioClip", Play.Output);
        Play.Touch(Scene.BlueMonster);
        Play.Touch(Scene.BlueMonster);
        Assert.Equal(3, Data.KillCount);
        Assert.Equal(3, Data.ChainCount);
        Assert.Equal(6, Data.GetPoint(ColorType.Blue));
        Assert.Equal(2, Data.GetLevel(ColorType.Blue));
        // One more frame runs before reading the screen text, which must then carry the chain of 3
        // and the level of 2.
        Host.Frame();
        Assert.Contains("CH:3", Host.Show());
        Assert.Contains("LV:2", Host.Show());
        // This tap turns the ball red, so the red monster is a kill and the chain goes on to 4.
        Host.Tap(640, 360);
        Play.Touch(Scene.RedMonster);
        Assert.Equal(4, Data.ChainCount);
        Assert.Equal(1 + 3, Data.GetPoint(ColorType.Red));
        Assert.Contains("audio: one-shot DefeatRedMonsterAudioClip", Play.Output);
    }

    [Fact]
    public void DamageHurtsBreaksTheChainAndMakesTheBallInvincible()
    {
        Play.Start();
        Play.Touch(Scene.BlueMonster);
        Host.Wait(1.5f);
        Assert.Equal(1, Data.NoDamageTime);
        // The ball is still blue, so the red monster counts as damage rather than a kill.
        Play.Touch(Scene.RedMonster);
        Assert.Equal(2, Data.GetHealth(ColorType.Blue));
        Assert.Equal(0, Data.ChainCount);
        Assert.Equal(1, Data.MaxChainCount);
        Assert.Equal(0, Data.NoDamageTime);
        Assert.Contains("device: vibrate", Play.Output);
        Assert.Contains("audio: one-shot DamageAudioClip", Play.Output);
        // A second hit placed right away behind the ball must not lower health, because the ball
        // is invincible for a while after damage.
        Play.Touch(Scene.RedMonster, -0.8f);
        Assert.Equal(2, Data.GetHealth(ColorType.Blue));
        // Vibration stays off until the next Play.Title. After 2 s the invincibility is over, so
        // this hit lowers health to 1 with no vibrate line.
        SystemDataManager.ToggleVibration();
        Host.Wait(2);
        var before = Play.Output.Length;
        Play.Touch(Scene.RedMonster, 0.9f);
        Assert.Equal(1, Data.GetHealth(ColorType.Blue));
        Assert.DoesNotContain("device: vibrate", Play.Output.Substring(before));
    }

    [Fact]
    public void HeartHealsAndCountsARecovery()
    {
        Play.Start();
        // Damage comes first so the heart has health to restore, from 2 back to 3, even while the
        // ball is still invincible.
        Play.Touch(Scene.RedMonster);
        Play.Touch(Scene.Heart, -0.8f);
        Assert.Equal(3, Data.GetHealth(ColorType.Blue));
        Assert.Equal(1, Data.RecoverCount);
        Assert.Contains("audio: one-shot HealAudioClip", Play.Output);
    }

    [Fact]
    public void FallingOffLeadsThroughMissToFailWithRetryAndQuit()
    {
        Play.Start();
        // Play.Start levelled the tilt, so 0.6 rolls the ball off: Miss must come within 4 s and
        // Fail within 3 s more.
        Host.Tilt(0.6f, 0);
        Play.WaitFor(StateType.Miss, 4);
        Assert.Contains("audio: one-shot FailAudioClip", Play.Output);
        Play.WaitFor(StateType.Fail, 3);
        Play.Click("RetryImageButton");
        Assert.Equal(StateType.Start, StateKeeper.State);
        Assert.Equal(Vector3.zero, Scene.Player.transform.position);
        Host.Tilt(0, 0);
        Play.Click("StartImageButton");
        Host.Tilt(0.6f, 0);
        Play.WaitFor(StateType.Miss, 4);
        Play.Click("SkipImageButton");
        Play.Click("QuitImageButton");
        Assert.Equal(StateType.StageSelect, StateKeeper.State);
    }

    [Fact]
    public void TimeUpClearsTheGameWithResultsAndTheClearRecord()
    {
        Play.Start();
        // At 59.9 s the game still runs; Fanfare must follow within 0.2 s, with the clear record
        // already at 1.
        Host.Wait(59.9f);
        Assert.Equal(StateType.Game, StateKeeper.State);
        Play.WaitFor(StateType.Fanfare, 0.2f);
        Assert.Contains("audio: one-shot ClearAudioClip", Play.Output);
        Assert.Equal(1, RecordManager.GetRecord(DifficultyType.Easy, RecordType.Clear));
        Play.WaitFor(StateType.Clear, 2.1f);
        // The 000 format pads each count to three digits, so 7 would show as 007.
        Assert.Equal(Data.MaxNoDamageTime.ToString("000"), Play.Text("Clear/NoDamageTimesLabel"));
        Assert.Equal(Data.RecoverCount.ToString("000"), Play.Text("Clear/RecoverCountsLabel"));
        Assert.Contains("RecordEasyClear=1", Play.Prefs);
    }

    [Fact]
    public void PauseStopsTimeAndOffersContinueRetryQuitAndHelp()
    {
        Play.Start();
        Play.Click("Game/PauseImageButton");
        Assert.Equal(StateType.Pause, StateKeeper.State);
        var left = Data.RemainTime;
        Host.Wait(1);
        Assert.Equal(left, Data.RemainTime);
        Play.Click("ContinueImageButton");
        Host.Wait(1);
        Assert.True(Data.RemainTime < left);
        // Escape in a running game opens the pause screen, as Back from Help then returns to
        // Pause.
        Host.Escape();
        Play.Click("HelpImageButton");
        Assert.Equal(StateType.Help, StateKeeper.State);
        Play.Click("BackImageButton");
        Assert.Equal(StateType.Pause, StateKeeper.State);
        Play.Click("RetryImageButton");
        Assert.Equal(StateType.Start, StateKeeper.State);
        Play.Click("StartImageButton");
        Host.Escape();
        Play.Click("QuitImageButton");
        Assert.Equal(StateType.StageSelect, StateKeeper.State);
    }

    [Fact]
    public void RecordsAreSavedPerDifficultyShownAndReadBack()
    {
        // Read before the Normal game to show that the game leaves the Easy record as it was.
        var easy = RecordManager.GetRecord(DifficultyType.Easy, RecordType.KillCount);
        Play.Start("Normal");
        Play.Touch(Scene.BlueMonster);
        Play.Touch(Scene.BlueMonster);
        Assert.Equal(2, RecordManager.GetRecord(DifficultyType.Normal, RecordType.KillCount));
        Assert.True(RecordManager.IsUpdate(RecordType.KillCount));
        Assert.Equal(easy, RecordManager.GetRecord(DifficultyType.Easy, RecordType.KillCount));

        Play.Title();
        Play.Click("PlayImageButton", "RecordImageButton");
        // The record screen opens at the first difficulty, with no left button. One step right
        // shows Normal's 002, and a second step reaches Hard, where the right button is gone.
        Assert.Null(GameObject.Find("Record/LeftImageButton"));
        Play.Click("RightImageButton");
        Assert.Equal("002", Play.Text("Record/KillCountLabel"));
        Play.Click("RightImageButton");
        Assert.Equal(DifficultyType.Hard, DifficultyKeeper.Difficulty);
        Assert.Null(GameObject.Find("Record/RightImageButton"));

        // A second run of the assembly holding Scene gets a copy of the preferences file, so
        // whatever it writes goes to the copy. Its commands step to Normal's record and print the
        // screen, which must show 002 read back from disk.
        var prefs = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.Copy(Play.PrefsFile, prefs);
        var run = new ProcessStartInfo("dotnet", typeof(Scene).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
        run.Environment["PLAYERPREFS_FILE"] = prefs;
        using (var process = Process.Start(run))
        {
            process.StandardInput.Write("click PlayImageButton\nclick RecordImageButton\nclick RightImageButton\nshow\n");
            process.StandardInput.Close();
            Assert.Contains("label KillCountLabel: 002", process.StandardOutput.ReadToEnd());
        }
        File.Delete(prefs);
    }

    [Fact]
    public void TrophiesShowOnTheirScreenAndWhenEarned()
    {
        Play.Start("Hard");
        // Three hearts at z 0.8, 0.7 and 0.6 bring the recover count to 3, which earns the Hard
        // bronze trophy checked below.
        for (var i = 0; i < 3; i++) Play.Touch(Scene.Heart, 0.8f - i * 0.1f);
        Host.Frame();
        Assert.Equal("Reach recovered count of 3", Play.Text("Effect/AcquireTrophyNameLabel"));
        Assert.Equal("Trophies/Bronze", Play.Sprite("Effect/AcquireTrophyTypeSprite"));
        Assert.Contains("audio: one-shot AcquireTrophyAudioClip", Play.Output);
        Host.Wait(3.1f);
        Assert.False(GameObject.Find("Effect/AcquireTrophyTypeSprite").GetComponent<UISprite>().enabled);

        Play.Title();
        Play.Click("PlayImageButton", "TrophyImageButton");
        Assert.Equal("Trophies/Bronze", Play.Sprite("HardRecoverCountTrophy/Trophy"));
        Assert.Equal("Trophies/None", Play.Sprite("NormalRecoverCountTrophy/Trophy"));
        Play.Click("HardRecoverCountTrophy");
        Assert.Equal("[Hard]Recover count", Play.Text("Center/05-TitleLabel"));
        Assert.Contains("[Bronze]Reach recovered count of 3", Play.Text("Center/06-TextLabel"));
    }

    [Fact]
    public void OptionsMuteToggleVibrationAndSaveTheSpeed()
    {
        Play.Title();
        // Sound off mutes the AudioSource on Managers; while muted, escape must add no audio line.
        Play.Click("PlayImageButton", "OptionImageButton", "SoundImageButton");
        Assert.Equal("ImageButtons/Off/Normal", Play.Sprite("Option/SoundImageButton"));
        Assert.True(GameObject.Find("Managers").GetComponent<AudioSource>().mute);
        var before = Play.Output.Length;
        Host.Escape();
        Assert.DoesNotContain("audio:", Play.Output.Substring(before));
        Play.Click("OptionImageButton", "SoundImageButton");
        Assert.Equal("ImageButtons/On/Normal", Play.Sprite("Option/SoundImageButton"));
        Play.Click("VibrationImageButton");
        Assert.Equal(0, SystemDataManager.VibrationState);
        Assert.Equal("ImageButtons/Off/Normal", Play.Sprite("Option/VibrationImageButton"));
        Host.Slide(0.8f);
        Assert.Equal(0.8f, SystemDataManager.Speed);
        Assert.Contains("Speed=0.8", Play.Prefs);
        Assert.Contains("audio: one-shot OKAudioClip", Play.Output);
        // Slid back to 0.5, the same speed the tilt test restores.
        Host.Slide(0.5f);
    }

    [Fact]
    public void InitializeClearsSavedDataOnlyOnOK()
    {
        Play.Start();
        Play.Touch(Scene.BlueMonster);
        Play.Title();
        // Cancel returns to the title and keeps both the kill record made above and the first-play
        // flag off.
        Play.Click("PlayImageButton", "OptionImageButton", "InitializeScreen/CancelImageButton");
        Assert.Equal(StateType.Title, StateKeeper.State);
        Assert.NotEqual(0, RecordManager.GetRecord(DifficultyType.Easy, RecordType.KillCount));
        Assert.False(RecordManager.IsFirst);
        Play.Click("PlayImageButton", "OptionImageButton", "InitializeScreen/OKImageButton");
        Assert.Equal(StateType.Title, StateKeeper.State);
        Assert.Equal(0, RecordManager.GetRecord(DifficultyType.Easy, RecordType.KillCount));
        // OK zeroes the records and sets IsFirst again, in memory and in the file; the next
        // Play.Title clears it.
        Assert.True(RecordManager.IsFirst);
        Assert.Contains("RecordEasyKillCount=0", Play.Prefs);
        Assert.Contains("IsFirst=1", Play.Prefs);
        Assert.Contains("EasyBlueLevel=1", Play.Prefs);
    }
}
