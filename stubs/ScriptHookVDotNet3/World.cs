// Stand-in for the game and its script API (ScriptHookVDotNet v3), written from the calls in src/:
// a small in-memory world of props, peds, vehicles, blips, relationship groups and cameras.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA.Math;
using GTA.UI;

namespace GTA
{
    public enum BlipSprite
    {
    }

    public enum BlipColor
    {
        Red = 1,
        Green = 2,
        Blue = 3,
    }

    public enum MarkerType
    {
        VerticalCylinder = 1,
    }

    public enum Relationship
    {
        Hate = 5,
    }

    public abstract class Entity
    {
        Blip blip;

        internal Entity(Model model, Vector3 position, float heading)
        {
            Handle = ++World.LastHandle;
            Model = model;
            Position = position;
            Rotation = new Vector3(0f, 0f, heading);
            World.Entities.Add(this);
        }

        public int Handle { get; }

        public Model Model { get; }

        public Vector3 Position { get; set; }

        /// <summary>Pitch, roll and yaw in degrees; the yaw is the heading.</summary>
        public Vector3 Rotation { get; set; }

        public float Heading
        {
            get => Rotation.Z;
            set => Rotation = new Vector3(Rotation.X, Rotation.Y, value);
        }

        /// <summary>Heading 0 faces +Y; the heading turns it counter-clockwise.</summary>
        public Vector3 ForwardVector
        {
            get
            {
                double heading = Heading * System.Math.PI / 180.0;
                return new Vector3((float)-System.Math.Sin(heading), (float)System.Math.Cos(heading), 0f);
            }
        }

        public bool IsVisible { get; set; } = true;

        public bool IsCollisionEnabled { get; set; } = true;

        public bool IsPositionFrozen { get; set; }

        /// <summary>The clip of the synchronized scene this entity last played.</summary>
        internal string Anim { get; set; }

        internal int AnimScene { get; set; }

        public Blip AttachedBlip => blip != null && World.Blips.Contains(blip) ? blip : null;

        public bool Exists() => World.Entities.Contains(this);

        /// <summary>Removes the entity from the world, and its blip with it.</summary>
        public void Delete()
        {
            AttachedBlip?.Delete();
            World.Entities.Remove(this);
        }

        public Blip AddBlip()
        {
            blip = new Blip(this, Position);
            return blip;
        }

        internal string Describe()
        {
            string text = Model + " #" + Handle + " at " + Position + " rot " + Rotation;
            if (IsPositionFrozen) text += ", frozen";
            if (!IsVisible) text += ", hidden";
            if (!IsCollisionEnabled) text += ", no collision";
            if (Anim != null) text += ", anim " + Anim + Native.Function.DescribeScene(AnimScene);
            return text;
        }
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position, float heading) : base(model, position, heading)
        {
        }
    }

    public sealed class Vehicle : Entity
    {
        internal Vehicle(Model model, Vector3 position, float heading) : base(model, position, heading)
        {
        }
    }

    public sealed class Ped : Entity
    {
        internal Ped(Model model, Vector3 position, float heading) : base(model, position, heading)
        {
            Weapons = new WeaponCollection();
            Task = new TaskInvoker(this);
        }

        public int Health { get; set; } = 200;

        public int Armor { get; set; }

        public bool IsDead => Health <= 0;

        public bool BlockPermanentEvents { get; set; }

        public RelationshipGroup RelationshipGroup { get; set; }

        public WeaponCollection Weapons { get; }

        public TaskInvoker Task { get; }

        /// <summary>The drawable that each clothing component slot was set to.</summary>
        internal SortedDictionary<int, int> Components { get; } = new SortedDictionary<int, int>();

        internal List<string> Tasks { get; } = new List<string>();
    }

    public sealed class WeaponCollection
    {
        internal WeaponHash? Current { get; private set; }

        /// <summary>
        /// The ammo count and loaded flag are ignored, unlike ScriptHookVDotNet, which gives the
        /// weapon with that ammo. Only the current weapon is kept, and the first one given becomes
        /// current even without equipNow.
        /// </summary>
        public void Give(WeaponHash weapon, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            if (equipNow || Current == null)
            {
                Current = weapon;
            }
        }
    }

    public sealed class TaskInvoker
    {
        readonly Ped ped;

        internal TaskInvoker(Ped ped)
        {
            this.ped = ped;
        }

        public void ClearAll()
        {
            ped.Tasks.Clear();
        }
    }

    public sealed class Blip
    {
        readonly Entity entity;
        readonly Vector3 position;

        internal Blip(Entity entity, Vector3 position)
        {
            Handle = ++World.LastHandle;
            this.entity = entity;
            this.position = position;
            World.Blips.Add(this);
        }

        internal int Handle { get; }

        /// <summary>A blip on an entity follows it.</summary>
        public Vector3 Position => entity != null ? entity.Position : position;

        public BlipSprite Sprite { get; set; } = (BlipSprite)1;

        public BlipColor Color { get; set; }

        public string Name { get; set; } = "";

        public float Scale { get; set; } = 1f;

        public void Delete()
        {
            World.Blips.Remove(this);
        }

        internal string Describe() => "\"" + Name + "\", sprite " + (int)Sprite + ", " + Color + ", scale " + Scale + ", at " + Position;
    }

    public struct RelationshipGroup
    {
        internal RelationshipGroup(int hash)
        {
            Hash = hash;
        }

        public int Hash { get; }

        /// <summary>Sets how this group treats the target group.</summary>
        public void SetRelationshipBetweenGroups(RelationshipGroup targetGroup, Relationship relationship)
        {
            World.Relationships[Tuple.Create(Hash, targetGroup.Hash)] = relationship;
        }

        public override string ToString() => Game.HashNames.TryGetValue(Hash, out string name) ? name : "0x" + Hash.ToString("X8");
    }

    public sealed class Camera
    {
        public float FarDepthOfField { get; set; }

        public float NearDepthOfField { get; set; }

        public float DepthOfFieldStrength { get; set; }

        /// <summary>
        /// Does nothing in this stub, unlike ScriptHookVDotNet, where the camera turns to keep the
        /// entity in view.
        /// </summary>
        public void PointAt(Entity target)
        {
        }
    }

    public static class World
    {
        internal static int LastHandle;
        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly Dictionary<Tuple<int, int>, Relationship> Relationships = new Dictionary<Tuple<int, int>, Relationship>();
        static Dictionary<int, string> shownBlips = new Dictionary<int, string>();

        /// <summary>
        /// Setting this only stores the camera; in ScriptHookVDotNet it switches rendering to that
        /// camera, and null goes back to the gameplay camera.
        /// </summary>
        public static Camera RenderingCamera { get; set; }

        public static Blip CreateBlip(Vector3 position) => new Blip(null, position);

        /// <summary>The stand-in has no ground, so a prop keeps the Z it is given.</summary>
        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround) => new Prop(model, position, 0f);

        public static Ped CreatePed(Model model, Vector3 position, float heading) => new Ped(model, position, heading);

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading) => new Vehicle(model, position, heading);

        /// <summary>
        /// Position, rotation and field of view are dropped, whereas the game creates a scripted
        /// camera with them.
        /// </summary>
        public static Camera CreateCamera(Vector3 position, Vector3 rotation, float fieldOfView) => new Camera();

        public static Prop[] GetNearbyProps(Vector3 position, float radius, params Model[] models)
        {
            return Entities.OfType<Prop>()
                .Where(p => p.Position.DistanceTo(position) <= radius && (models.Length == 0 || models.Contains(p.Model)))
                .ToArray();
        }

        public static RelationshipGroup AddRelationshipGroup(string name)
        {
            return new RelationshipGroup(Game.GenerateHash(name));
        }

        /// <summary>
        /// Only the type and position are kept, for printing; direction, rotation, scale and colour
        /// are ignored, and nothing is drawn as it would be in the game.
        /// </summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color)
        {
            Screen.Markers.Add(type + " at " + pos);
        }

        /// <summary>Prints the blips added, changed and removed since the last frame.</summary>
        internal static void ShowChanges()
        {
            Dictionary<int, string> blips = Blips.ToDictionary(b => b.Handle, b => b.Describe());
            foreach (KeyValuePair<int, string> blip in blips)
            {
                if (!shownBlips.TryGetValue(blip.Key, out string shown))
                    Game.Print("blip added: " + blip.Value);
                else if (shown != blip.Value)
                    Game.Print("blip changed: " + blip.Value);
            }
            foreach (KeyValuePair<int, string> blip in shownBlips)
            {
                if (!blips.ContainsKey(blip.Key))
                    Game.Print("blip removed: " + blip.Value);
            }
            shownBlips = blips;
        }
    }
}
