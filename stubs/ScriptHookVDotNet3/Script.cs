// Stand-in for the game and its script API (ScriptHookVDotNet v3), written from the calls in src/:
// the script base class that the host ticks, and the INI settings that scripts read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;

#pragma warning disable CS0067 // the host sends no key presses
        public event KeyEventHandler KeyDown;
#pragma warning restore CS0067

        public event EventHandler Aborted;

        /// <summary>Lets the given game time pass before the script goes on.</summary>
        public static void Wait(int ms)
        {
            Game.PassTime(ms);
        }

        internal void OnTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        internal void OnAborted()
        {
            Aborted?.Invoke(this, EventArgs.Empty);
        }
    }

    public sealed class ScriptSettings
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads an INI file: [Section] lines, then key=value lines; a missing file gives no values.</summary>
        public static ScriptSettings Load(string filename)
        {
            ScriptSettings settings = new ScriptSettings();
            if (!File.Exists(filename))
            {
                return settings;
            }
            string section = "";
            foreach (string raw in File.ReadAllLines(filename))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (equals > 0 && !line.StartsWith(";"))
                {
                    settings.values[section + "]" + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return settings;
        }

        /// <summary>The key's value converted to T, or the default when the key is missing or does not convert.</summary>
        public T GetValue<T>(string section, string name, T defaultvalue)
        {
            if (!values.TryGetValue(section + "]" + name, out string value))
            {
                return defaultvalue;
            }
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return defaultvalue;
            }
        }
    }
}
