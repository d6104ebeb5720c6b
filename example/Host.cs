// The host's part of the Unity player: runs frames of 1/60 s through the engine stand-in and turns
// typed commands into the device's input, NGUI's clicks and slider changes.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Every Frame call advances the engine by this fixed step. Wait turns seconds into a count of
    /// these steps, so half a second is 30 frames.
    /// </summary>
    public const float FrameLength = 1f / 60;

    /// <summary>
    /// Parsing with the invariant culture makes "0.5" read the same under any locale. float.Parse
    /// throws FormatException for text that is not a number.
    /// </summary>
    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>Runs one command line; false when it is not understood.</summary>
    public static bool Execute(string line)
    {
        // Trim strips outer whitespace, including tabs. RemoveEmptyEntries keeps runs of spaces
        // from making empty words. Only spaces separate words.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # count as understood, so Program prints nothing for
        // them.
        if (words.Length == 0 || words[0].StartsWith("#")) return true;
        // The key joins the command word and the word count. "tap 100 200" becomes "tap/3" and
        // picks the two-coordinate form, while a lone "tap" becomes "tap/1". A wrong argument
        // count or different letter case falls to default.
        switch (words[0] + "/" + words.Length)
        {
            case "click/2": Click(words[1]); return true;
            case "escape/1": Escape(); return true;
            // Dividing by 2f keeps halves, so a width of 641 gives x = 320.5.
            case "tap/1": Tap(Screen.width / 2f, Screen.height / 2f); return true;
            case "tap/3": Tap(Number(words[1]), Number(words[2])); return true;
            // Tilt runs no frame, so the new reading first acts in the next command that runs
            // frames.
            case "tilt/3": Tilt(Number(words[1]), Number(words[2])); return true;
            case "slide/2": Slide(Number(words[1])); return true;
            case "wait/2": Wait(Number(words[1])); return true;
            // Write adds no newline because every line Show builds already ends in \n.
            case "show/1": Console.Write(Show()); return true;
            default: return false;
        }
    }

    public static void Frame()
    {
        Engine.RunFrame(FrameLength);
    }

    public static void Wait(float seconds)
    {
        // The count is seconds / FrameLength rounded up. Subtracting 0.001 absorbs float error, so
        // an exact whole count is not pushed one frame higher. 1 s gives 60 frames, 0.02 s gives
        // 1.2 and so 2 frames, and zero or negative seconds run none.
        for (var i = 0; i < Mathf.CeilToInt(seconds / FrameLength - 0.001f); i++) Frame();
    }

    /// <summary>The click NGUI delivers to an active object while its collider is enabled; then one frame.</summary>
    public static bool Click(string path)
    {
        var button = GameObject.Find(path);
        var collider = button == null ? null : button.GetComponent<Collider>();
        // A missing object, a missing collider and a disabled collider are handled alike: no
        // message, a console note, and a false result.
        var clicked = collider != null && collider.enabled;
        // SendMessage calls OnClick on every component of the button. For buttons made by
        // Scene.Button, that includes the UIButtonMessage pointing at the screen.
        if (clicked) button.SendMessage("OnClick");
        else Console.WriteLine("no button to click: " + path);
        // The frame runs even when nothing was clicked, so a script's timing in frames does not
        // depend on whether a click landed.
        Frame();
        return clicked;
    }

    public static void Escape()
    {
        Input.PressKey(KeyCode.Escape);
        Frame();
    }

    public static void Tap(float x, float y)
    {
        // The position is set before the press, so both are in place for the same frame.
        Input.mousePosition = new Vector3(x, y, 0);
        Input.PressButton("Fire1");
        Frame();
    }

    public static void Tilt(float x, float y)
    {
        // z is -1, the reading of a device lying flat face up, so x and y carry the tilt.
        Input.acceleration = new Vector3(x, y, -1);
    }

    /// <summary>Sets the option screen's speed slider and tells the screen, as NGUI's slider does; then one frame.</summary>
    public static void Slide(float value)
    {
        var slider = GameObject.Find("Option/SpeedSlider");
        // Find returns null when the Option screen is inactive. The command then only prints a
        // note and runs no frame.
        if (slider == null)
        {
            Console.WriteLine("no slider to slide");
            return;
        }
        slider.GetComponent<UISlider>().sliderValue = value;
        // The message goes to the slider's parent, the Option screen object that carries
        // OptionScreenController.
        slider.transform.parent.gameObject.SendMessage("OnSpeedSliderChange");
        Frame();
    }

    public static string Show()
    {
        var data = DataManager.Instance;
        var text = new StringBuilder();
        // The invariant culture keeps a decimal point; F1 prints a remaining time of 12.345 as
        // "12.3".
        text.AppendFormat(CultureInfo.InvariantCulture, "state {0}, difficulty {1}, time left {2:F1}\n", StateKeeper.State, DifficultyKeeper.Difficulty, data.RemainTime);
        foreach (var color in new[] { ColorType.Blue, ColorType.Red })
        {
            text.AppendFormat("{0}: health {1}, points {2}, level {3}\n", color, data.GetHealth(color), data.GetPoint(color), data.GetLevel(color));
        }
        text.AppendFormat("kills {0}, chain {1}, recovers {2}\n", data.KillCount, data.ChainCount, data.RecoverCount);
        foreach (var root in Scene.Roots)
        {
            // Only active objects with enabled widgets are listed. Roots are visited in load
            // order, which puts Managers first.
            foreach (var label in root.GetComponentsInChildren<UILabel>().Where(l => l.gameObject.active && l.enabled))
            {
                // Newlines in a label become " / ", so each widget stays on one output line.
                text.AppendFormat("label {0}: {1}\n", label.gameObject.name, label.text.Replace("\n", " / "));
            }
            foreach (var sprite in root.GetComponentsInChildren<UISprite>().Where(s => s.gameObject.active && s.enabled))
            {
                text.AppendFormat("sprite {0}: {1}\n", sprite.gameObject.name, sprite.spriteName);
            }
            foreach (var slider in root.GetComponentsInChildren<UISlider>().Where(s => s.gameObject.active && s.enabled))
            {
                text.AppendFormat(CultureInfo.InvariantCulture, "slider {0}: {1:F2}\n", slider.gameObject.name, slider.sliderValue);
            }
        }
        // First throws InvalidOperationException when no root has this name, so Scene.Build must
        // run before Show.
        var game = Scene.Roots.First(r => r.name == "GameManager");
        // In the menus the game root is inactive, so ball, stage and spawned objects are left out.
        if (!game.active) return text.ToString();
        var ball = Scene.Player.transform.position;
        text.AppendFormat(CultureInfo.InvariantCulture, "ball {0:F2} {1:F2} {2:F2}\n", ball.x, ball.y, ball.z);
        // Euler angles come back in 0 to 360, so a tilt of -5 reads 355 until Angle maps it back.
        var tilt = game.transform.Find("Stage").localEulerAngles;
        text.AppendFormat(CultureInfo.InvariantCulture, "stage {0:F1} {1:F1}\n", Angle(tilt.x), Angle(tilt.z));
        foreach (var generator in game.GetComponentsInChildren<GameObjectGenerator>())
        {
            // Each generator puts its spawned objects under its Parent. Listing Parent's children
            // gives every live monster or heart with its x and z.
            foreach (Transform child in generator.Parent.transform)
            {
                var position = child.position;
                text.AppendFormat(CultureInfo.InvariantCulture, "{0} {1:F2} {2:F2}\n", child.gameObject.name, position.x, position.z);
            }
        }
        return text.ToString();
    }

    /// <summary>An angle in degrees brought between -180 and 180.</summary>
    static float Angle(float degrees)
    {
        // C#'s % keeps the dividend's sign, so the first remainder lies in (-360, 360). Adding 540
        // makes it positive before the second remainder. 355 gives 895 % 360 - 180 = -5, -190
        // gives 350 - 180 = 170, and 180 gives -180, so the result lies in [-180, 180).
        return (degrees % 360 + 540) % 360 - 180;
    }
}
