// Stand-in for the game and its script API (ScriptHookVDotNet v3), written from the calls in src/:
// the player, controls, models and game time, and the frame clock that the stand-in script host drives.
using System;
using System.Collections.Generic;
using System.Text;
using GTA.Math;
using GTA.Native;
using GTA.UI;

namespace GTA
{
    public enum Control
    {
        Attack = 24,
        Context = 51,
    }

    public enum PedHash
    {
        Michael = 225514697,
        Franklin = -1692214353,
        Trevor = -1686040670,
        FreemodeMale01 = 1885233650,
        FreemodeFemale01 = -1667301416,
    }

    /// <summary>Weapon hashes: the name hash of each weapon's lower-case name.</summary>
    public enum WeaponHash : uint
    {
        MicroSMG = 0x13532244,
        CombatPistol = 0x5EF9FEC4,
        Pistol = 0x1B06D571,
        AssaultRifle = 0xBFEFFF6D,
        CarbineRifle = 0x83BF0278,
        SMG = 0x2BE6766B,
        PumpShotgun = 0x1D073A89,
        MiniSMG = 0xBD248B55,
    }

    public struct Model
    {
        public Model(int hash)
        {
            Hash = hash;
        }

        public Model(string name) : this(Game.GenerateHash(name))
        {
        }

        public int Hash { get; }

        public bool IsValid => Hash != 0;

        public bool IsInCdImage => IsValid;

        public bool IsLoaded => Game.LoadedModels.Contains(Hash);

        /// <summary>A valid model loads as soon as it is requested.</summary>
        public void Request(int timeout)
        {
            if (IsValid)
            {
                Game.LoadedModels.Add(Hash);
            }
        }

        public static implicit operator Model(int hash) => new Model(hash);

        public static implicit operator Model(string name) => new Model(name);

        public static implicit operator Model(PedHash hash) => new Model((int)hash);

        public static bool operator ==(Model left, Model right) => left.Hash == right.Hash;

        public static bool operator !=(Model left, Model right) => left.Hash != right.Hash;

        public override bool Equals(object obj) => obj is Model other && other.Hash == Hash;

        public override int GetHashCode() => Hash;

        public override string ToString() => Game.HashNames.TryGetValue(Hash, out string name) ? name : "0x" + Hash.ToString("X8");
    }

    public sealed class Player
    {
        internal Player(Ped character)
        {
            Character = character;
        }

        public Ped Character { get; }

        public int Money { get; set; }

        public int WantedLevel { get; set; }
    }

    public static class Game
    {
        /// <summary>Game time that one frame of the stand-in host lasts, in ms.</summary>
        internal const int FrameTime = 33;

        internal static readonly HashSet<int> LoadedModels = new HashSet<int>();
        /// <summary>The name behind each hash that GenerateHash made: models and relationship groups.</summary>
        internal static readonly Dictionary<int, string> HashNames = new Dictionary<int, string>();
        internal static readonly HashSet<Control> HeldControls = new HashSet<Control>();
        internal static readonly HashSet<Control> PressedThisFrame = new HashSet<Control>();
        static int shownMoney;

        static Game()
        {
            Ped character = new Ped(new Model("player_zero"), new Vector3(0f, 0f, 0f), 0f);
            character.RelationshipGroup = World.AddRelationshipGroup("PLAYER");
            Player = new Player(character);
        }

        public static Player Player { get; }

        public static int GameTime { get; private set; }

        public static bool IsControlPressed(Control control) => HeldControls.Contains(control) || PressedThisFrame.Contains(control);

        public static bool IsControlJustPressed(Control control) => PressedThisFrame.Contains(control);

        /// <summary>The game's name hash (joaat) of the lower-case input, as a signed int.</summary>
        public static int GenerateHash(string input)
        {
            uint hash = 0;
            foreach (byte c in Encoding.UTF8.GetBytes(input.ToLowerInvariant()))
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            HashNames[(int)hash] = input;
            return (int)hash;
        }

        internal static void Print(string text)
        {
            Console.WriteLine("[t=" + GameTime + "] " + text);
        }

        /// <summary>Lets game time pass: what is on screen is shown, then scenes run on.</summary>
        internal static void PassTime(int ms)
        {
            Screen.ShowChanges();
            GameTime += ms;
            Function.RunScenes(ms);
        }

        /// <summary>Ends a frame: prints what changed on screen, in the world and in money, then moves the clock on.</summary>
        internal static void EndFrame()
        {
            Screen.EndFrame();
            World.ShowChanges();
            if (Player.Money != shownMoney)
            {
                shownMoney = Player.Money;
                Print("money: " + shownMoney);
            }
            PassTime(FrameTime);
            PressedThisFrame.Clear();
        }
    }
}
