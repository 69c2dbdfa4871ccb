// Stand-in for the game and its script API (ScriptHookVDotNet v3), written from the calls in src/:
// the screen. What a player would see is printed as it changes.
using System.Collections.Generic;

namespace GTA.UI
{
    public static class Screen
    {
        /// <summary>Help text, HUD text and sprites, and markers drawn in this frame.</summary>
        internal static readonly List<string> Help = new List<string>();
        internal static readonly List<string> Hud = new List<string>();
        internal static readonly List<string> Markers = new List<string>();
        static readonly Dictionary<List<string>, string> shown = new Dictionary<List<string>, string>();
        static string subtitle;
        static int subtitleEnd;
        static string shownSubtitle;

        public static void ShowSubtitle(string message, int duration)
        {
            subtitle = message;
            subtitleEnd = Game.GameTime + duration;
        }

        public static void ShowHelpTextThisFrame(string helpText)
        {
            Help.Clear();
            Help.Add(helpText);
        }

        /// <summary>Prints the subtitle when it changes or runs out.</summary>
        internal static void ShowChanges()
        {
            string now = Game.GameTime < subtitleEnd ? subtitle : null;
            if (now != shownSubtitle)
            {
                shownSubtitle = now;
                Game.Print("subtitle: " + (now ?? "off"));
            }
        }

        /// <summary>Prints what this frame drew that differs from the last frame, then clears it for the next.</summary>
        internal static void EndFrame()
        {
            Show("help", Help, " ");
            Show("hud", Hud, " ");
            Show("marker", Markers, "; ");
        }

        static void Show(string name, List<string> layer, string separator)
        {
            string now = layer.Count == 0 ? "off" : string.Join(separator, layer);
            shown.TryGetValue(layer, out string before);
            if (now != (before ?? "off"))
            {
                Game.Print(name + ": " + now);
            }
            shown[layer] = now;
            layer.Clear();
        }
    }

    public static class Notification
    {
        public static void Show(string message)
        {
            Game.Print("notification: " + message);
        }
    }
}
