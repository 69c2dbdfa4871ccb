// Stand-in for the game and its script API (ScriptHookVDotNet v3), written from the calls in src/:
// native calls, dispatched on the native's hash, with the answers the mission needs from the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using GTA.Math;
using GTA.UI;

namespace GTA.Native
{
    /// <summary>The natives that the mission calls, with the hashes the game knows them by.</summary>
    public enum Hash : ulong
    {
        _PLAY_SOUND_FRONTEND = 0x67C540AA08E4A6F5,
        _REQUEST_AMBIENT_AUDIO_BANK = 0xFE02FFBED8CA9D99,
        ADD_TEXT_COMPONENT_FORMATTED_INTEGER = 0x0E4C749FF9DE9CC4,
        ADD_TEXT_COMPONENT_INTEGER = 0x03B504CF259931BC,
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME = 0x6C188BE134E074AA,
        ATTACH_ENTITY_TO_ENTITY = 0x6B9BBD38AB0796DF,
        BEGIN_TEXT_COMMAND_DISPLAY_TEXT = 0x25FBB336DF1804CB,
        CLEAR_SEQUENCE_TASK = 0x3841422E9C488D8C,
        CLOSE_SEQUENCE_TASK = 0x39E72BC99E6360CB,
        CREATE_CAM = 0xC3981DCE61D9E13F,
        CREATE_SYNCHRONIZED_SCENE = 0x8C18E0F9080ADD73,
        DRAW_SPRITE = 0xE7FFAE5EBF23D890,
        END_TEXT_COMMAND_DISPLAY_TEXT = 0xCD015E5BB0D96A57,
        FORCE_ENTITY_AI_AND_ANIMATION_UPDATE = 0x40FDEDB72F8293B2,
        GET_ANIM_INITIAL_OFFSET_POSITION = 0xBE22B26DD764C040,
        GET_ANIM_INITIAL_OFFSET_ROTATION = 0x4B805E6046EE9E47,
        GET_HASH_KEY = 0xD24D37CC275948CC,
        GET_OFFSET_FROM_ENTITY_IN_WORLD_COORDS = 0x1899F328B0E12848,
        GET_RANDOM_INT_IN_RANGE = 0xD53343AA4FB7DD28,
        GET_SYNCHRONIZED_SCENE_PHASE = 0xE4A310B1D7FA73CC,
        HAS_ANIM_DICT_LOADED = 0xD031A9162D01088C,
        HAS_ANIM_EVENT_FIRED = 0xEAF4CD9EA3E7E922,
        HAS_STREAMED_TEXTURE_DICT_LOADED = 0x0145F696AAAAD2E4,
        OPEN_SEQUENCE_TASK = 0xE8854A4326B9E12B,
        PLAY_SYNCHRONIZED_ENTITY_ANIM = 0xC77720A12FE14A86,
        RELEASE_NAMED_SCRIPT_AUDIO_BANK = 0x77ED170667F50170,
        RENDER_SCRIPT_CAMS = 0x07E5B515DB0636FC,
        REQUEST_ANIM_DICT = 0xD3BD40951412FEF6,
        REQUEST_NAMED_PTFX_ASSET = 0xB80D8756B4668AB6,
        REQUEST_SCRIPT_AUDIO_BANK = 0x2F844A8B08D76685,
        REQUEST_STREAMED_TEXTURE_DICT = 0xDFA2EF8E04127DD5,
        SET_CAM_ACTIVE_WITH_INTERP = 0x9FBDA379383A52A4,
        SET_ENTITY_VISIBLE = 0xEA1C610A04DB6BBB,
        SET_PED_COMPONENT_VARIATION = 0x262B14F48D29DE80,
        SET_SYNCHRONIZED_SCENE_RATE = 0xB6C49F8A5E295A5D,
        SET_TEXT_COLOUR = 0xBE6B23FFA53FB442,
        SET_TEXT_SCALE = 0x07C837F9A01C34C9,
        SHAKE_CAM = 0x6A25241C340D3822,
        START_PARTICLE_FX_LOOPED_ON_ENTITY = 0x1AE42C1660FD6517,
        STOP_PARTICLE_FX_LOOPED = 0x8F75998877616996,
        TASK_FOLLOW_NAV_MESH_TO_COORD = 0x15D3A79D4E44B913,
        TASK_PERFORM_SEQUENCE = 0x5ABA3986D90D8A3B,
        TASK_SYNCHRONIZED_SCENE = 0xEEA929141F699854,
        USE_PARTICLE_FX_ASSET = 0x6C38AF3693A69A91,
    }

    public sealed class InputArgument
    {
        internal readonly object Value;

        InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(bool value) => new InputArgument(value);

        public static implicit operator InputArgument(int value) => new InputArgument(value);

        public static implicit operator InputArgument(float value) => new InputArgument(value);

        public static implicit operator InputArgument(double value) => new InputArgument((float)value);

        public static implicit operator InputArgument(string value) => new InputArgument(value);

        public static implicit operator InputArgument(Entity value) => new InputArgument(value);

        public static implicit operator InputArgument(Camera value) => new InputArgument(value);

        public static unsafe implicit operator InputArgument(void* value) => new InputArgument(new IntPtr(value));
    }

    public static class Function
    {
        /// <summary>Length of every animation clip in the stand-in, in ms of game time at rate 1.</summary>
        internal const int ClipTime = 6000;

        static readonly Random random = new Random();
        static readonly HashSet<string> loadedDicts = new HashSet<string>();
        static readonly Dictionary<int, Scene> scenes = new Dictionary<int, Scene>();
        static readonly Dictionary<int, string> effects = new Dictionary<int, string>();
        static readonly Dictionary<string, string> textFormats = new Dictionary<string, string> { { "STRING", "~a~" }, { "ESDOLLA", "$~1~" } };
        static readonly List<string> textComponents = new List<string>();
        static string textFormat;
        static int lastHandle;

        sealed class Scene
        {
            public float Phase;
            public float Rate = 1f;
        }

        /// <summary>
        /// Dictionaries count as loaded as soon as they are requested, whereas the game streams
        /// them in over later frames. The anim start offsets return the given position and rotation
        /// unchanged, instead of working them out from the clip.
        /// </summary>
        static readonly Dictionary<Hash, Func<object[], object>> natives = new Dictionary<Hash, Func<object[], object>>
        {
            { Hash.GET_HASH_KEY, a => Game.GenerateHash((string)a[0]) },
            { Hash.GET_RANDOM_INT_IN_RANGE, a => random.Next(Int(a[0]), Int(a[1])) },
            { Hash.REQUEST_STREAMED_TEXTURE_DICT, a => loadedDicts.Add("texture:" + a[0]) },
            { Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, a => loadedDicts.Contains("texture:" + a[0]) },
            { Hash.REQUEST_ANIM_DICT, a => loadedDicts.Add("anim:" + a[0]) },
            { Hash.HAS_ANIM_DICT_LOADED, a => loadedDicts.Contains("anim:" + a[0]) },
            { Hash.DRAW_SPRITE, a => Draw("[" + a[0] + "/" + a[1] + "]") },
            { Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, a => { textFormat = (string)a[0]; textComponents.Clear(); return null; } },
            { Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, a => { textComponents.Add((string)a[0]); return null; } },
            { Hash.ADD_TEXT_COMPONENT_INTEGER, a => { textComponents.Add(Int(a[0]).ToString(CultureInfo.InvariantCulture)); return null; } },
            { Hash.ADD_TEXT_COMPONENT_FORMATTED_INTEGER, a => { textComponents.Add(Int(a[0]).ToString(Int(a[1]) != 0 ? "#,0" : "0", CultureInfo.InvariantCulture)); return null; } },
            { Hash.END_TEXT_COMMAND_DISPLAY_TEXT, a => Draw(FormatText()) },
            { Hash.SET_PED_COMPONENT_VARIATION, a => ((Ped)a[0]).Components[Int(a[1])] = Int(a[2]) },
            { Hash.SET_ENTITY_VISIBLE, a => ((Entity)a[0]).IsVisible = (bool)a[1] },
            { Hash.GET_ANIM_INITIAL_OFFSET_POSITION, a => new Vector3(Float(a[2]), Float(a[3]), Float(a[4])) },
            { Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, a => new Vector3(Float(a[5]), Float(a[6]), Float(a[7])) },
            { Hash.GET_OFFSET_FROM_ENTITY_IN_WORLD_COORDS, a => OffsetFrom((Entity)a[0], Float(a[1]), Float(a[2]), Float(a[3])) },
            { Hash.CREATE_SYNCHRONIZED_SCENE, a => { scenes[++lastHandle] = new Scene(); return lastHandle; } },
            { Hash.SET_SYNCHRONIZED_SCENE_RATE, a => scenes.TryGetValue(Int(a[0]), out Scene scene) ? scene.Rate = Float(a[1]) : 0f },
            { Hash.GET_SYNCHRONIZED_SCENE_PHASE, a => scenes.TryGetValue(Int(a[0]), out Scene scene) ? scene.Phase : 0f },
            { Hash.TASK_SYNCHRONIZED_SCENE, a => { ((Ped)a[0]).Tasks.Add("scene " + a[3]); return PlayAnim((Entity)a[0], Int(a[1]), (string)a[3]); } },
            { Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, a => PlayAnim((Entity)a[0], Int(a[1]), (string)a[2]) },
            { Hash.TASK_PERFORM_SEQUENCE, a => { ((Ped)a[0]).Tasks.Add("sequence"); return null; } },
            { Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, a => StartEffect((string)a[0], (Entity)a[1]) },
            { Hash.STOP_PARTICLE_FX_LOOPED, a => StopEffect(Int(a[0])) },
        };

        public static void Call(Hash hash, params InputArgument[] arguments)
        {
            Invoke(hash, arguments);
        }

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object result = Invoke(hash, arguments);
            return result is T value ? value : default(T);
        }

        /// <summary>A hash that no native has stops the calling script; natives the mission needs no answer from are taken and change nothing.</summary>
        static object Invoke(Hash hash, InputArgument[] arguments)
        {
            if (!Enum.IsDefined(typeof(Hash), hash))
            {
                throw new InvalidOperationException("no native has the hash 0x" + ((ulong)hash).ToString("X16"));
            }
            // A listed hash without a handler, such as SHAKE_CAM, changes nothing and gives null,
            // so Call<T> returns default(T); in the game such a native takes effect.
            return natives.TryGetValue(hash, out Func<object[], object> native) ? native(arguments.Select(a => a?.Value).ToArray()) : null;
        }

        /// <summary>Runs every synchronized scene on by the given game time, times its rate, up to its end at phase 1.</summary>
        internal static void RunScenes(int ms)
        {
            foreach (Scene scene in scenes.Values)
            {
                // Every clip counts as 6000 ms here, not its real length: at rate 1 a 33 ms frame
                // adds 0.0055, and the phase stays between 0 and 1.
                scene.Phase = System.Math.Min(1f, System.Math.Max(0f, scene.Phase + ms * scene.Rate / ClipTime));
            }
        }

        static object PlayAnim(Entity entity, int scene, string clip)
        {
            if (entity != null)
            {
                entity.Anim = clip;
                entity.AnimScene = scene;
            }
            return null;
        }

        /// <summary>The phase and rate of a synchronized scene, as a player would judge them.</summary>
        internal static string DescribeScene(int handle)
        {
            return scenes.TryGetValue(handle, out Scene scene) ? string.Format(CultureInfo.InvariantCulture, " (phase {0:0.##}, rate {1:0.##})", scene.Phase, scene.Rate) : "";
        }

        static int Int(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

        static float Float(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);

        static object Draw(string item)
        {
            Screen.Hud.Add(item);
            return null;
        }

        /// <summary>Fills the text format's placeholders with the added components, in order.</summary>
        static string FormatText()
        {
            // Labels other than STRING and ESDOLLA print as their name plus the components,
            // whereas the game looks up the label's text.
            if (!textFormats.TryGetValue(textFormat, out string format))
            {
                return string.Join(" ", new[] { textFormat }.Concat(textComponents));
            }
            int next = 0;
            return Regex.Replace(format, "~(a|1)~", m => next < textComponents.Count ? textComponents[next++] : "");
        }

        static Vector3 OffsetFrom(Entity entity, float right, float forward, float up)
        {
            Vector3 ahead = entity.ForwardVector;
            // Uses the heading only, ignoring the pitch and roll the game applies; heading 0 gives
            // right (1, 0, 0) and forward (0, 1, 0).
            return entity.Position + new Vector3(ahead.Y, -ahead.X, 0f) * right + ahead * forward + new Vector3(0f, 0f, up);
        }

        /// <summary>
        /// The offset, rotation and scale arguments are ignored and nothing is drawn; only the name
        /// and entity are kept, for printing.
        /// </summary>
        static object StartEffect(string name, Entity entity)
        {
            effects[++lastHandle] = name + " on " + entity?.Model;
            Game.Print("effect started: " + effects[lastHandle]);
            return lastHandle;
        }

        static object StopEffect(int handle)
        {
            if (effects.TryGetValue(handle, out string effect))
            {
                effects.Remove(handle);
                Game.Print("effect stopped: " + effect);
            }
            return null;
        }
    }
}
