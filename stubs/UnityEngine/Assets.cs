// Stand-in for the Unity engine's TextAsset, Resources, PlayerPrefs and script attributes.
// Not the engine; written here from what the game's scripts call. PlayerPrefs live in one plain
// text file, named by the environment variable PLAYERPREFS_FILE (default: PlayerPrefs.txt in the
// working directory), written on each Set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        /// <summary>Reads Resources/&lt;path&gt;.txt beside the program, or gives null.</summary>
        public static Object Load(string path)
        {
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            // Only a .txt file under Resources beside the program loads here, always as a
            // TextAsset; Unity loads assets of any type from the project's Resources folders.
            return File.Exists(file) ? new TextAsset { name = System.IO.Path.GetFileName(path), text = File.ReadAllText(file) } : null;
        }

        /// <summary>
        /// Does nothing in this stub; Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FileName
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FileName)
                        ? File.ReadAllLines(FileName).Where(line => line.Contains('=')).ToDictionary(line => line.Substring(0, line.IndexOf('=')), line => line.Substring(line.IndexOf('=') + 1))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out var value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? result : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The types are ignored here, so nothing is added; Unity adds the required components.
        /// </summary>
        public RequireComponent(params Type[] types)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
