using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Heist.Tests
{
    /// <summary>
    /// Plays the mission through the stand-in script host in the game folder, as a user does: player
    /// actions on standard input, a fresh load of the scripts for each run, and what the host prints back.
    /// </summary>
    static class Host
    {
        static readonly string gameDir = typeof(Host).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "GameDir").Value;

        /// <summary>Goes to the base blip, starts the heist and lets the briefing pass.</summary>
        public const string Start = "move -85.5 6775.8 1.6\npress Context\nwait 2\n";

        public const string Coke = "-92.677 6784.008 1.591";
        public const string Gold = "-91.924 6805.383 1.989";
        public const string Weed = "-69.176 6823.268 1.658";

        /// <summary>Leaves the base, more than 200 from its blip.</summary>
        public const string Leave = "move 200 6775.855 1.574\nwait 2\n";

        /// <summary>Grabs the stack at the given position: Context, then Attack held until the grab and its exit are over.</summary>
        public static string Grab(string position) => "move " + position + "\nwait 1\npress Context\nwait 2\nhold Attack\nwait 600\nrelease Attack\n";

        /// <summary>The whole raid: start, the three stacks grabbed, the base left.</summary>
        public static readonly string Raid = Start + Grab(Coke) + Grab(Gold) + Grab(Weed) + Leave;

        public static string Play(string actions) => Run(gameDir, actions);

        /// <summary>Plays in a copy of the game folder whose INI file holds the given text, or that has no INI file.</summary>
        public static string PlayWithIni(string ini, string actions)
        {
            string dir = Path.Combine(Path.GetTempPath(), "heist-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(gameDir, "*", SearchOption.AllDirectories))
            {
                string copy = dir + file.Substring(gameDir.Length - 1);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            string path = Path.Combine(dir, "scripts/Drug Trafficking Base Heist .ini");
            File.Delete(path);
            if (ini != null)
            {
                File.WriteAllText(path, ini);
            }
            try
            {
                return Run(dir, actions);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        static string Run(string dir, string actions)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "ScriptHookVDotNet.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process host = Process.Start(info))
            {
                Task<string> output = host.StandardOutput.ReadToEndAsync();
                Task<string> errors = host.StandardError.ReadToEndAsync();
                host.StandardInput.Write(actions);
                host.StandardInput.Close();
                Assert.True(host.WaitForExit(300000), "the host did not end");
                return output.Result;
            }
        }

        /// <summary>The printed lines that begin with the label, without their game time.</summary>
        public static string[] Lines(string output, string label)
        {
            return output.Split('\n').Select(line => Regex.Replace(line.TrimEnd('\r'), @"^\[t=\d+\] ", "")).Where(line => line.StartsWith(label)).ToArray();
        }

        /// <summary>The game times at which the lines holding the text were printed.</summary>
        public static int[] Times(string output, string text)
        {
            return output.Split('\n').Where(l => l.Contains(text)).Select(l => int.Parse(Regex.Match(l, @"^\[t=(\d+)\]").Groups[1].Value)).ToArray();
        }

        public static int TimeOf(string output, string text) => Times(output, text).First();
    }
}
