// The scene, built once per test process with example/'s own code, and the player's moves.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds one scene per test process in the static constructor, sending saved preferences to a
/// fresh temp file and console lines to an in-memory writer. It also records the first frame's
/// state and output. Tests reset through Title and act through Click, Start, Touch and WaitFor.
/// Parallel runs are off because every test shares this scene and its static state.
/// </summary>
static class Play
{
    public static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N") + ".prefs.txt");
    static readonly StringWriter output = new StringWriter();
    public static readonly StateType FirstState;
    public static readonly string FirstOutput;

    static Play()
    {
        // Set before Scene.Build, so anything reading PLAYERPREFS_FILE from the build onward uses
        // this process's own file.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
        Console.SetOut(output);
        Scene.Build();
        Host.Frame();
        FirstState = StateKeeper.State;
        FirstOutput = Output;
    }

    public static string Output
    {
        get { return output.ToString(); }
    }

    public static string Prefs
    {
        get { return File.ReadAllText(PrefsFile); }
    }

    /// <summary>Back to the title with sound and vibration on, no tilt, the first play seen.</summary>
    public static void Title()
    {
        if (SystemDataManager.SoundState != 1) SystemDataManager.ToggleSound();
        if (SystemDataManager.VibrationState != 1) SystemDataManager.ToggleVibration();
        RecordManager.IsFirst = false;
        Host.Tilt(0, 0);
        ScreenManager.Instance.NextTitleScreen();
        Host.Frame();
        // Cleared after the title frame, so a test's Output holds only lines from its own moves.
        output.GetStringBuilder().Clear();
    }

    public static void Click(params string[] paths)
    {
        foreach (var path in paths) Assert.True(Host.Click(path), path);
    }

    public static void Start(string difficulty = "Easy")
    {
        Title();
        Click("PlayImageButton", "StageSelectImageButton", difficulty + "DifficultyImageButton", "StartImageButton");
        Assert.Equal(StateType.Game, StateKeeper.State);
    }

    /// <summary>Puts the scene's own prefab at the ball and runs a frame.</summary>
    public static GameObject Touch(GameObject prefab, float z = 0.8f)
    {
        // The z offset places the object that far ahead of the ball (or behind it, if negative).
        var obj = (GameObject)UnityEngine.Object.Instantiate(prefab, Scene.Player.transform.position + new Vector3(0, 0, z), Quaternion.identity);
        Host.Frame();
        return obj;
    }

    /// <summary>A started copy of the scene's object, then destroyed, as a scene reload leaves one.</summary>
    public static GameObject Gone(string path)
    {
        var copy = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find(path));
        Host.Frame();
        UnityEngine.Object.Destroy(copy);
        Host.Frame();
        return copy;
    }

    public static int Children(string name)
    {
        return GameObject.Find(name).transform.Cast<Transform>().Count();
    }

    public static string Text(string path)
    {
        return GameObject.Find(path).GetComponent<UILabel>().text;
    }

    public static string Sprite(string path)
    {
        return GameObject.Find(path).GetComponent<UISprite>().spriteName;
    }

    public static void WaitFor(StateType state, float seconds)
    {
        // Runs frames, adding Host.FrameLength each time, until the state matches or the limit
        // passes; for example, a 4 s limit stops once the summed frame lengths reach 4.
        for (var t = 0f; t < seconds && StateKeeper.State != state; t += Host.FrameLength) Host.Frame();
        Assert.Equal(state, StateKeeper.State);
    }
}
