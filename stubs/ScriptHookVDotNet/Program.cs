// Stand-in for the script host (ScriptHookVDotNet). Run in a folder laid out like the game's, it loads
// each scripts/*.dll, creates every Script class it holds and ticks them frame by frame. It reads player
// actions from standard input, one a line, prints what a player would see as it changes, and at the end
// of input unloads the scripts (Aborted) and prints what is left in the world.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GTA.Math;

namespace GTA
{
    static class Program
    {
        const string Usage = "actions: move X Y Z | press CONTROL | hold CONTROL | release CONTROL | wait FRAMES | wanted LEVEL | kill | kill nearest | prop MODEL X Y Z | status | nearby RADIUS";
        static readonly List<Script> loaded = new List<Script>();
        static readonly List<Script> running = new List<Script>();

        static void Main()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Load();
            Frame();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                Game.Print("> " + line);
                try
                {
                    Act(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidOperationException)
                {
                    Game.Print("not understood; " + Usage);
                }
            }
            Unload();
        }

        /// <summary>Creates every Script class of every scripts/*.dll, public or not.</summary>
        static void Load()
        {
            // Only compiled .dll files in scripts are loaded, in ordinal name order; the real
            // ScriptHookVDotNet host also compiles .cs and .vb script files placed there.
            foreach (string file in Directory.GetFiles("scripts", "*.dll").OrderBy(f => f, StringComparer.Ordinal))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes().Where(t => typeof(Script).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    try
                    {
                        Script script = (Script)Activator.CreateInstance(type, true);
                        loaded.Add(script);
                        running.Add(script);
                        Game.Print("script loaded: " + type.FullName);
                    }
                    catch (TargetInvocationException e)
                    {
                        Game.Print("script " + type.FullName + " failed to start: " + e.InnerException);
                    }
                }
            }
        }

        /// <summary>One frame: every running script ticks; a script whose tick throws is stopped.</summary>
        static void Frame()
        {
            foreach (Script script in running.ToList())
            {
                try
                {
                    script.OnTick();
                }
                catch (Exception e)
                {
                    // A script whose tick throws only leaves the frame loop here, whereas
                    // ScriptHookVDotNet aborts such a script right away.
                    running.Remove(script);
                    Game.Print("script " + script.GetType().FullName + " stopped: " + e.GetType().Name + ": " + e.Message);
                }
            }
            Game.EndFrame();
        }

        static void Act(string[] words)
        {
            Ped player = Game.Player.Character;
            switch (words[0].ToLowerInvariant())
            {
                case "move":
                    player.Position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
                    break;
                case "press":
                    Game.PressedThisFrame.Add(ParseControl(words[1]));
                    Frame();
                    break;
                case "hold":
                    Game.HeldControls.Add(ParseControl(words[1]));
                    break;
                case "release":
                    Game.HeldControls.Remove(ParseControl(words[1]));
                    break;
                case "wait":
                    for (int frames = int.Parse(words[1]); frames > 0; frames--)
                    {
                        Frame();
                    }
                    break;
                case "wanted":
                    Game.Player.WantedLevel = int.Parse(words[1]);
                    break;
                case "kill" when words.Length == 1:
                    player.Health = 0;
                    break;
                case "kill" when words[1] == "nearest":
                    World.Entities.OfType<Ped>().Where(p => p != player).OrderBy(p => p.Position.DistanceTo(player.Position)).First().Health = 0;
                    break;
                case "prop":
                    World.CreateProp(new Model(words[1]), new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])), false, false);
                    break;
                case "status":
                    Game.Print("status: money " + Game.Player.Money + ", wanted " + Game.Player.WantedLevel + ", position " + player.Position + ", health " + player.Health);
                    Game.Print("player: " + Describe(player));
                    foreach (Blip blip in World.Blips)
                    {
                        Game.Print("blip: " + blip.Describe());
                    }
                    foreach (KeyValuePair<Tuple<int, int>, Relationship> relation in World.Relationships)
                    {
                        Game.Print("relationship: " + new RelationshipGroup(relation.Key.Item1) + " to " + new RelationshipGroup(relation.Key.Item2) + ": " + relation.Value);
                    }
                    foreach (Ped ped in World.Entities.OfType<Ped>().Where(p => p != player))
                    {
                        Game.Print("ped: " + Describe(ped));
                    }
                    Game.Print("world: " + Count());
                    break;
                case "nearby":
                    float radius = float.Parse(words[1]);
                    foreach (Entity entity in World.Entities.Where(e => e != player && e.Position.DistanceTo(player.Position) <= radius).OrderBy(e => e.Position.DistanceTo(player.Position)))
                    {
                        Game.Print("nearby: " + Describe(entity));
                    }
                    break;
                default:
                    throw new ArgumentException(words[0]);
            }
        }

        static Control ParseControl(string name) => (Control)Enum.Parse(typeof(Control), name, true);

        static string Count()
        {
            List<Entity> others = World.Entities.Where(e => e != Game.Player.Character).ToList();
            return others.OfType<Prop>().Count() + " props, " + others.OfType<Ped>().Count() + " peds, " + others.OfType<Vehicle>().Count() + " vehicles, " + World.Blips.Count + " blips";
        }

        static string Describe(Entity entity)
        {
            string text = entity.GetType().Name.ToLowerInvariant() + " " + entity.Describe();
            if (entity is Ped ped)
            {
                text += ", health " + ped.Health + ", armour " + ped.Armor + ", group " + ped.RelationshipGroup
                    + (ped.BlockPermanentEvents ? ", events blocked" : "")
                    + ", weapon " + (ped.Weapons.Current?.ToString() ?? "none")
                    + ", blip " + (ped.AttachedBlip?.Describe() ?? "none")
                    + ", clothes " + (ped.Components.Count == 0 ? "none" : string.Join(" ", ped.Components.Select(c => c.Key + "=" + c.Value)))
                    + ", tasks " + (ped.Tasks.Count == 0 ? "none" : string.Join("; ", ped.Tasks));
            }
            return text;
        }

        /// <summary>At the end of input every script is unloaded, and what is left in the world is printed.</summary>
        static void Unload()
        {
            // Every loaded script gets Aborted here, including any already stopped by a throwing
            // tick.
            foreach (Script script in loaded)
            {
                try
                {
                    script.OnAborted();
                }
                catch (Exception e)
                {
                    Game.Print("script " + script.GetType().FullName + " failed to unload: " + e.GetType().Name + ": " + e.Message);
                }
            }
            Game.Print("scripts unloaded; left: " + Count());
            foreach (Entity entity in World.Entities)
            {
                Game.Print("left: " + Describe(entity));
            }
            foreach (Blip blip in World.Blips)
            {
                Game.Print("left: blip " + blip.Describe());
            }
        }
    }
}
