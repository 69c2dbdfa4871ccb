/*
 * Runs a three-container loot heist as a state machine driven by the script's tick. The first tick
 * builds the whole site: scenery props from a table, vehicles, armed guards, three containers with
 * locks, tables and loot stacks, and a map blip. After that, each tick moves modIndex forward. The
 * player must come close and press the context control, then sit through a spoken briefing. While
 * the player loots, the container handlers are called and the completion flags in
 * YatchRobbery.allgrabs are read to grow the take shown on a HUD bar. Once all three loots are
 * taken and the player has lost any wanted level and moved far enough away, the take is paid out.
 * Player death stops the run early, and the Aborted handler deletes everything the script spawned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Name;
using System.Media;

namespace Name {
    /// <summary>
    /// Script subclass whose constructor hooks three handlers. onTick does all the work through the
    /// modIndex switch. onKeyDown is hooked but empty. onShutDown removes spawned entities. All
    /// fields below are instance state that those handlers share across ticks.
    /// </summary>
    public class Main : Script {
        /// <summary>
        /// Holds the loaded ini file so the three loot values can be read from it once, in the
        /// constructor.
        /// </summary>
        private ScriptSettings settings;
        /// <summary>
        /// Amount added to take when the gold loot is finished. It comes from the ini's goldTake
        /// key under Settings and falls back to 350000 when that key is absent.
        /// </summary>
        private int goldTake;
        private int weedTake;
        private int cokeTake;
        /// <summary>
        /// Running total shown on the HUD and paid to the player in case 20. It starts at 0 and
        /// only grows in case 10. With the default values, finishing coke and gold gives 150000 +
        /// 350000 = 500000, and finishing all three gives 650000.
        /// </summary>
        private int take;
        public static int takeint;
        public static int take100int;
        public static int totaltake;
        public static int checkint;
        /// <summary>
        /// Reads the loot values first, then attaches the handlers. The values therefore exist
        /// before any tick can add them to take.
        /// </summary>
        public Main()
        {
            // The path is relative to the game's working folder and includes a space before
            // ".ini", so the settings file must carry exactly that name for its values to be used.
            // Otherwise the defaults below apply.
            this.settings = ScriptSettings.Load("scripts/Drug Trafficking Base Heist .ini");
            // GetValue returns the third argument whenever the Settings section or the key is
            // missing. A missing file therefore gives 350000 for gold and 150000 each for weed and
            // coke.
            this.goldTake = this.settings.GetValue<int>("Settings", "goldTake", 350000);
            this.weedTake = this.settings.GetValue<int>("Settings", "weedTake", 150000);
            this.cokeTake = this.settings.GetValue<int>("Settings", "cokeTake", 150000);
            // Tick fires every frame while the script runs. It is the only place the heist
            // advances, so any step that blocks with Script.Wait inside it delays every later step
            // as well.
            base.Tick += new EventHandler(this.onTick);
            base.KeyDown += new KeyEventHandler(this.onKeyDown);
            // Aborted fires when the script is stopped or reloaded. Hooking onShutDown here is
            // what clears the spawned props, peds, vehicles and blips.
            base.Aborted += new EventHandler(this.onShutDown);
        }

        /// <summary>
        /// Plain record used only to write the spawn tables in case 0 compactly. Each entry pairs a
        /// model name with a world position and a rotation in degrees.
        /// </summary>
        private class BuildingObject
        {
            /// <summary>
            /// Either a model name that is hashed at spawn time, or a string beginning "0x" that is
            /// parsed directly as a hash. The loop in case 0 picks the branch by that prefix.
            /// </summary>
            public string Name;
            public Vector3 Position;
            /// <summary>
            /// Euler angles in degrees. Props get all three components. Vehicles use only Z, as
            /// their heading. Guards get the full vector assigned after spawning.
            /// </summary>
            public Vector3 Rotation;

            /// <summary>
            /// Copies its three arguments into the fields without checks, so a null name only fails
            /// later, when case 0 hashes or parses it.
            /// </summary>
            public BuildingObject(string name, Vector3 position, Vector3 rotation)
            {
                Name = name;
                Position = position;
                Rotation = rotation;
            }
        }

        //bool
        private bool draw = false;
        /// <summary>
        /// Death-watch switch. Case 7 turns it on when the heist starts, and both player death and
        /// a finished payout turn it off. Dying before the heist begins therefore triggers nothing.
        /// </summary>
        private bool dc = false;
        //blips
        private Blip modBlip;
        //props
        private Prop gold;
        /// <summary>
        /// Loot stack props, one per container. Case 20 and onShutDown delete them, and both use ?.
        /// because a failed model load leaves them null.
        /// </summary>
        private Prop weed;
        private Prop coke;
        /// <summary>
        /// Tables the loot stacks rest on. They are spawned with ground placement, so their final
        /// height can differ slightly from the coordinates written here.
        /// </summary>
        private Prop table1;
        private Prop table2;
        private Prop table3;
        /// <summary>
        /// Lock props spawned at each container's position. Case 10 passes each one, together with
        /// its container, to a container handler every tick.
        /// </summary>
        private Prop block1;
        private Prop block2;
        private Prop block3;
        /// <summary>
        /// The three lootable containers. Their attached blips serve as "not yet looted" markers:
        /// case 10 adds a loot's value to take only while that container still has a blip.
        /// </summary>
        private Prop containerProp1;
        private Prop containerProp2;
        private Prop containerProp3;
        /// <summary>
        /// One handler per container. Each is called every tick during case 10 through its own
        /// numbered method, always with the same container and lock pair.
        /// </summary>
        private container_Handler.container_Handler ch1 = new container_Handler.container_Handler();
        private container_Handler.container_Handler ch2 = new container_Handler.container_Handler();
        private container_Handler.container_Handler ch3 = new container_Handler.container_Handler();
        /// <summary>
        /// Spawned scenery props. Each index matches the same index in ObName, ObPos and ObRot, and
        /// an entry is null where the model failed to load, so the indices never shift.
        /// </summary>
        List<Prop> prList = new List<Prop>();
        /// <summary>
        /// Three parallel lists filled from the obj table. Index i across ObName, ObPos and ObRot
        /// describes one scenery object.
        /// </summary>
        List<string> ObName = new List<string>();
        List<Vector3> ObPos = new List<Vector3>();
        List<Vector3> ObRot = new List<Vector3>();
        /// <summary>
        /// Spawned vehicles in table order. Only onShutDown reads this list, to delete them.
        /// </summary>
        List<Vehicle> vList = new List<Vehicle>();
        /// <summary>
        /// Parallel name, position and rotation lists for the vehicle table, indexed together like
        /// the object lists.
        /// </summary>
        List<string> VehName = new List<string>();
        List<Vector3> VehPos = new List<Vector3>();
        List<Vector3> VehRot = new List<Vector3>();
        /// <summary>
        /// Spawned guards in table order. Case 5 buffs them, case 7 gives them blips, case 10
        /// removes blips from dead ones, and onShutDown deletes them.
        /// </summary>
        List<Ped> pList = new List<Ped>();
        /// <summary>
        /// Guard names are stored but not used when spawning: every guard is created from the
        /// literal "mp_m_freemode_01".
        /// </summary>
        List<string> PedName = new List<string>();
        List<Vector3> PedPos = new List<Vector3>();
        List<Vector3> PedRot = new List<Vector3>();
        /// <summary>
        /// Created when the script object is built and given to every guard. Case 7 makes it hate
        /// the player's group, which is what turns the guards hostile.
        /// </summary>
        RelationshipGroup rsg = World.AddRelationshipGroup("f");
        /// <summary>
        /// Master switch for the state machine. It is set false on player death or after the
        /// payout, and from then on the switch is skipped entirely.
        /// </summary>
        bool modActive = true;
        /// <summary>
        /// Current heist step. Case 0 spawns the site, 5 waits for the start prompt, 7 briefs, 10
        /// handles looting, and 20 handles the getaway. The value -1 matches no case and only
        /// appears together with modActive false.
        /// </summary>
        int modIndex = 0;
        /// <summary>
        /// Captured once, when the script object is built. The death check, both distance checks
        /// and the relationship setup all use this ped, whereas AddDuffel and DelDuffel read
        /// Game.Player.Character fresh each time.
        /// </summary>
        Ped plrChar = Game.Player.Character;
        //functions
        private void onTick(object sender, EventArgs e)
        {

            // Checks death only after the heist has started. It stops the state machine and the
            // HUD, but leaves spawned entities in place until the script is aborted.
            if (dc)
            {
                if (plrChar.IsDead)
                {
                    // Setting -1 together with modActive false makes the switch below unreachable,
                    // and clearing dc stops this block from showing the notification again on
                    // later ticks.
                    modIndex = -1;
                    modActive = false;
                    draw = false;
                    Notification.Show("~r~You Died");
                    dc = false;
                }
            }
            // Redrawn every frame because on-screen drawing lasts only one frame. Case 7 turns it
            // on after the briefing, and death or payout turns it off.
            if (draw)
            {
                // Background bar centred at 89% across and 97% down the screen, 21% of the screen
                // wide and 4% high. The label and the number below sit inside it.
                drawSprite("timerbars", "all_black_bg", 0.89f, 0.97f, 0.21f, 0.04f);
                drawText("TAKE", 0.88f, 0.957f, 0.35f, 255, 255, 255);
                // Draws the current take in green (114, 204, 114) beside the "TAKE" label. Because
                // it reads take every frame, a loot finished in case 10 appears on the next draw.
                drawNumber(take, 0.91f, 0.952f, 0.48f, 114, 204, 114);
            }


            if (modActive)
            {
                // Each case ends by setting the next modIndex, except where it waits on a
                // condition. Cases 0 and 7 use Script.Wait, which pauses this script's tick, so
                // while they run, the death check and HUD above are held up as well.
                switch (modIndex)
                {
                    // Runs only once, on the first tick, because it always ends by setting
                    // modIndex to 5. It spawns everything the later steps depend on.
                    case 0:
                        // Marks the heist start point. Cases 5 and 20 measure the player's
                        // distance from this blip's position to decide when the prompt shows and
                        // when the getaway is far enough.
                        modBlip = World.CreateBlip(new Vector3(-85.52534f, 6775.855f, 1.574352f));
                        while (modBlip == null)
                        {
                            Script.Wait(20);
                        }

                        modBlip.Sprite = (BlipSprite)469;
                        modBlip.Color = BlipColor.Green;
                        modBlip.Name = "Drug Trafficking Base Heist";

                        // Scenery table. Each entry is spawned frozen at its exact position and
                        // rotation. The same model may appear many times at different spots, and
                        // the table order fixes each prop's index in prList.
                        BuildingObject[] obj = new BuildingObject[]{
                            new BuildingObject("v_res_cdstorage", new Vector3(-98.6f, 6807.112f, 1.666f), new Vector3(0f, 0f, 146.999f)), 
                            new BuildingObject("prop_air_cargo_04c", new Vector3(-63.963f, 6824.811f, 0.98f), new Vector3(0f, 0f, -5f)), 
                            new BuildingObject("p_ld_heist_bag_s_pro", new Vector3(-66.938f, 6802.172f, 1.3f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_01mb", new Vector3(-106.61f, 6816.999f, 3.67f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_aircon_m_04", new Vector3(-101.003f, 6808.146f, 6.602f), new Vector3(0f, 0f, -36f)), 
                            new BuildingObject("prop_ld_pipe_single_01", new Vector3(-101.327f, 6798.772f, 3.913f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_roofvent_06a", new Vector3(-104.005f, 6814.838f, 6.596f), new Vector3(0f, 0f, -38f)), 
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-88.123f, 6810.435f, 2.192f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("p_rcss_s", new Vector3(-78.803f, 6792.207f, 6.451f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_bank_cctv_01", new Vector3(-91.042f, 6761.514f, 4.165f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("0x99d51249", new Vector3(-39.626f, 6769.764f, 11.681f), new Vector3(2.301f, -37.963f, -18.515f)), 
                            new BuildingObject("prop_dog_cage_02", new Vector3(-65.29f, 6836.792f, 2.04f), new Vector3(0f, 0f, 10.886f)), 
                            new BuildingObject("prop_air_fueltrail2", new Vector3(-79.683f, 6761.241f, 2.14f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_carrier_liferafts", new Vector3(-102.542f, 6821.689f, 2.427f), new Vector3(0f, 0f, 141.999f)), 
                            new BuildingObject("prop_chair_pile_01", new Vector3(-73.088f, 6806.384f, 1.001f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_carrier_liferafts", new Vector3(-97.499f, 6818.025f, 2.299f), new Vector3(0f, 0f, 141.999f)), 
                            new BuildingObject("hei_prop_carrier_liferafts", new Vector3(-93.059f, 6814.799f, 2.469f), new Vector3(0f, 0f, 141.999f)), 
                            new BuildingObject("prop_walllight_ld_01b", new Vector3(-71.395f, 6806.996f, 4.175f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_cs_clipboard", new Vector3(-60.385f, 6809.476f, 3.385f), new Vector3(-43.323f, 1.058f, -167.829f)), 
                            new BuildingObject("prop_weed_pallet", new Vector3(-97.243f, 6775.458f, 2.057f), new Vector3(0f, 0f, -25f)), 
                            new BuildingObject("hei_prop_heist_tub_truck", new Vector3(-68.468f, 6811.287f, 1.1f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_asteroid_01", new Vector3(-111.188f, 6776.488f, -1.275f), new Vector3(0f, 0f, 125.999f)), 
                            new BuildingObject("prop_bush_med_03_cr", new Vector3(-49.722f, 6812.3f, 9.52f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_01mb", new Vector3(-103.792f, 6808.42f, 0.96f), new Vector3(0f, 0f, 55.999f)), 
                            new BuildingObject("prop_car_engine_01", new Vector3(-68.598f, 6840.133f, 0.293f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-89.579f, 6811.475f, 2.207f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("prop_amb_ciggy_01", new Vector3(-73.642f, 6800.718f, 1.819f), new Vector3(-13.286f, -10.264f, -36.048f)), 
                            new BuildingObject("prop_tool_broom", new Vector3(-77.004f, 6811.135f, 1.274f), new Vector3(-1.16f, 2.527f, 77.376f)), 
                            new BuildingObject("p_whiskey_notop", new Vector3(-104.254f, 6811.556f, 1.782f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_steps_big_01", new Vector3(-102.388f, 6819.036f, 6.602f), new Vector3(0f, 0f, 56f)), 
                            new BuildingObject("prop_barrier_wat_03a", new Vector3(-80.931f, 6782.817f, 0.874f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_cs_joint_01", new Vector3(-65.404f, 6830.635f, 2.224f), new Vector3(57.016f, -79.366f, -92.549f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-99.98f, 6814.052f, 5.632f), new Vector3(0f, 0f, -33f)), 
                            new BuildingObject("prop_satdish_s_02", new Vector3(-109.802f, 6813.949f, 9.314f), new Vector3(0f, 0f, 96f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-97.602f, 6776.131f, 4.493f), new Vector3(0f, 0f, -33f)), 
                            new BuildingObject("prop_wall_light_13a", new Vector3(-77.654f, 6788.101f, 3.629f), new Vector3(0f, 0f, 35f)), 
                            new BuildingObject("prop_porn_mag_03", new Vector3(-104.547f, 6813.785f, 1.86f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_barrier_wat_03b", new Vector3(-64.564f, 6786.622f, 1.153f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("0x99d51249", new Vector3(-68.368f, 6831.536f, 0.732f), new Vector3(-9.292f, -1.717f, 107.75f)), 
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-62.012f, 6787.29f, 4.233f), new Vector3(0f, 0f, -8f)), 
                            new BuildingObject("prop_wall_light_02a", new Vector3(-94.015f, 6778.436f, 3.681f), new Vector3(0f, 0f, -92f)), 
                            new BuildingObject("prop_gun_frame", new Vector3(-98.33f, 6774.576f, 3.15f), new Vector3(2.259f, -1.019f, 157.017f)), 
                            new BuildingObject("prop_bush_lrg_01e_cr2", new Vector3(-50.345f, 6803.457f, 7.838f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_jyard_block_01a", new Vector3(-94.83f, 6788.782f, 1.5f), new Vector3(0f, 0f, 43f)), 
                            new BuildingObject("prop_table_07", new Vector3(-104.401f, 6811.494f, 0.84f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_watercrate_01", new Vector3(-61.451f, 6794.545f, 4.233f), new Vector3(0f, 0f, -16f)), 
                            new BuildingObject("0x99d51249", new Vector3(-30.287f, 6778.946f, 13.282f), new Vector3(-3.145f, 29.795f, 127.033f)), 
                            new BuildingObject("p_amb_clipboard_01", new Vector3(-97.981f, 6814.357f, 2.041f), new Vector3(0f, 0f, -26f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-13.901f, 6787.758f, 15.266f), new Vector3(0.609f, -13.282f, -39.274f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-97.285f, 6812.425f, 5.638f), new Vector3(0f, 0f, -33f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-81.888f, 6730.479f, 1.873f), new Vector3(1.07f, 3.094f, -171.625f)), 
                            new BuildingObject("prop_asteroid_01", new Vector3(-106.108f, 6795.408f, -2.053f), new Vector3(0f, 0f, -144.001f)), 
                            new BuildingObject("0x99d51249", new Vector3(-25.708f, 6783.189f, 13.697f), new Vector3(-7.749f, 12.786f, 147.276f)), 
                            new BuildingObject("prop_bikerset", new Vector3(-103.835f, 6813.464f, 1.86f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_cctv_cam_04b", new Vector3(-77.582f, 6791.377f, 6.191f), new Vector3(0f, 0f, 118f)), 
                            new BuildingObject("0x99d51249", new Vector3(-75.043f, 6761.278f, 1.534f), new Vector3(-10.895f, 2.09f, 126.793f)), 
                            new BuildingObject("0x99d51249", new Vector3(-62.233f, 6784.367f, 1.441f), new Vector3(-0.78f, -1.3f, -158.04f)), 
                            new BuildingObject("prop_jyard_block_01a", new Vector3(-94.815f, 6788.771f, 2.5f), new Vector3(0f, 0f, 43f)), 
                            new BuildingObject("prop_mp_ramp_03_tu", new Vector3(-94.765f, 6782.063f, 0.19f), new Vector3(0f, 0f, 151f)), 
                            new BuildingObject("rock_4_cl_2_1", new Vector3(-57.507f, 6790.834f, 1.419f), new Vector3(-2.022f, -6.68f, -42.611f)), 
                            new BuildingObject("prop_plant_group_04_cr", new Vector3(-66.995f, 6772.064f, 2.544f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("ng_proc_food_burg02a", new Vector3(-57.515f, 6797.037f, 5.268f), new Vector3(0f, 0f, 36f)), 
                            new BuildingObject("0x99d51249", new Vector3(-73.545f, 6767.776f, 1.688f), new Vector3(-3.684f, 5.404f, 138.812f)), 
                            new BuildingObject("0x99d51249", new Vector3(-78.602f, 6763.125f, 1.433f), new Vector3(-6.844f, -4.678f, 62.333f)), 
                            new BuildingObject("rock_4_cl_2_1", new Vector3(-60.777f, 6786.507f, 1.418f), new Vector3(-2.461f, -1.888f, -102.568f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-55.767f, 6790.175f, 1.721f), new Vector3(7.33f, -13.911f, -21.191f)), 
                            new BuildingObject("prop_ld_pipe_single_01", new Vector3(-111.678f, 6798.838f, 3.408f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("0x99d51249", new Vector3(-57.685f, 6810.172f, 2.184f), new Vector3(-12.056f, 1.047f, 111.73f)), 
                            new BuildingObject("prop_speaker_01", new Vector3(-103.833f, 6817.895f, 0.957f), new Vector3(0f, 0f, 14.999f)), 
                            new BuildingObject("prop_gold_cont_01", new Vector3(-65.218f, 6836.723f, 0.886f), new Vector3(0f, 0f, 99f)), 
                            new BuildingObject("0x99d51249", new Vector3(-82.619f, 6736.175f, 1.841f), new Vector3(-9.368f, -3.186f, 93.19f)), 
                            new BuildingObject("prop_bush_lrg_01e_cr2", new Vector3(-97.032f, 6791.124f, 1.998f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("0x99d51249", new Vector3(-75.839f, 6733.493f, 2.341f), new Vector3(-21.878f, 13.65f, 148.664f)), 
                            new BuildingObject("0x99d51249", new Vector3(-71.687f, 6729.279f, 5.016f), new Vector3(-10.261f, -38.778f, 58.2f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-78.078f, 6735.675f, 2.639f), new Vector3(-1.673f, 165.499f, -68.389f)), 
                            new BuildingObject("rock_4_cl_2_1", new Vector3(-78.938f, 6738.001f, 1.703f), new Vector3(4.241f, 1.323f, 64.851f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-105.074f, 6813.995f, 5.569f), new Vector3(0f, 0f, -33f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-45.313f, 6762.505f, 10.764f), new Vector3(12.044f, -5.333f, -88.903f)), 
                            new BuildingObject("hei_prop_heist_weed_pallet_02", new Vector3(-70.647f, 6817.886f, 1.045f), new Vector3(0f, 0f, -7f)), 
                            new BuildingObject("prop_cs_police_torch", new Vector3(-59.202f, 6797.112f, 5.429f), new Vector3(0f, 0f, 149.999f)), 
                            new BuildingObject("prop_bin_beach_01d", new Vector3(-79.307f, 6787.294f, 0.887f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_old1", new Vector3(-63.16f, 6815.316f, 1.648f), new Vector3(0f, 0f, -7f)), 
                            new BuildingObject("prop_satdish_l_02b", new Vector3(-108.395f, 6814.528f, 9.314f), new Vector3(0f, 0f, -29f)), 
                            new BuildingObject("prop_bush_lrg_01c_cr", new Vector3(-107.091f, 6791.903f, 5.082f), new Vector3(0f, 0f, 16f)), 
                            new BuildingObject("prop_bush_lrg_01e_cr2", new Vector3(-111.451f, 6796.315f, 3.799f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_heist_weed_pallet", new Vector3(-60.979f, 6811.688f, 2.067f), new Vector3(0f, 0f, -6f)), 
                            new BuildingObject("p_ld_heist_bag_s_pro_o", new Vector3(-66.7f, 6801.775f, 1.305f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_cs_cctv", new Vector3(-64.03f, 6787.161f, 3.993f), new Vector3(0f, 0f, -50.999f)), 
                            new BuildingObject("p_amb_lap_top_02", new Vector3(-100.196f, 6808.113f, 1.666f), new Vector3(0f, 0f, 164.001f)), 
                            new BuildingObject("prop_wall_light_13a", new Vector3(-99.44f, 6764.59f, 4.174f), new Vector3(0f, 0f, 35f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-42.505f, 6766.956f, 11.123f), new Vector3(12.244f, 0.686f, -94.59f)), 
                            new BuildingObject("prop_satdish_2_b", new Vector3(-110.051f, 6811.811f, 8.958f), new Vector3(0f, 0f, -27f)), 
                            new BuildingObject("lts_prop_lts_ramp_02", new Vector3(-80.89f, 6766.458f, 1.76f), new Vector3(-2.597f, 2.834f, 164.115f)), 
                            new BuildingObject("prop_ind_barge_01_cr", new Vector3(-98.739f, 6810.977f, -1.04f), new Vector3(0f, 0f, 54f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-60.916f, 6808.738f, 4.509f), new Vector3(0f, 0f, -12f)), 
                            new BuildingObject("w_sr_marksmanrifle", new Vector3(-69.95f, 6795.703f, 1.275f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_secret_weapon_02", new Vector3(-68.986f, 6825.752f, 0.629f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-80.002f, 6800.472f, 0.97f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_barier_conc_02c", new Vector3(-75.378f, 6757.096f, 1.475f), new Vector3(0f, 0f, -23f)), 
                            new BuildingObject("prop_satdish_2_a", new Vector3(-63.037f, 6817.622f, 5.942f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("ng_proc_coffee_01a", new Vector3(-57.409f, 6796.911f, 5.94f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_heist_weed_pallet_02", new Vector3(-59.384f, 6816.639f, 2.067f), new Vector3(0f, 0f, -7f)), 
                            new BuildingObject("prop_barier_conc_02c", new Vector3(-83.15f, 6758.858f, 0.77f), new Vector3(0f, 0f, -13f)), 
                            new BuildingObject("prop_container_03mb", new Vector3(-57.975f, 6799.458f, 1.965f), new Vector3(0f, 0f, -8f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-83.836f, 6767.91f, 0.854f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_poolball_5", new Vector3(-102.64f, 6814.909f, 1.86f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_hei_security_case", new Vector3(-59.01f, 6798.905f, 5.18f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_ld_heist_bag_s_pro_o", new Vector3(-67.346f, 6802.381f, 1.291f), new Vector3(0f, 0f, 116f)), 
                            new BuildingObject("prop_ld_vault_door", new Vector3(-77.28f, 6789.045f, 2.359f), new Vector3(1.028f, 0.659f, 93.31f)), 
                            new BuildingObject("p_lev_sofa_s", new Vector3(-61.617f, 6751.673f, 8.074f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_byard_rampold_cr", new Vector3(-85.46f, 6797.178f, 0.38f), new Vector3(0f, 0f, 149.583f)), 
                            new BuildingObject("prop_worklight_02a", new Vector3(-82.132f, 6769.432f, 0.92f), new Vector3(0f, 0f, 26f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-88.809f, 6811.13f, 1.957f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_mb_cargo_02a", new Vector3(-74.395f, 6816.027f, 0.624f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-93.732f, 6800.188f, 2.207f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-95.087f, 6801.142f, 2.207f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_byard_rampold_cr", new Vector3(-94.892f, 6803.648f, 0.957f), new Vector3(0f, 0f, -35.47f)), 
                            new BuildingObject("prop_roadcone01b", new Vector3(-91.182f, 6760.682f, 0.717f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-96.488f, 6802.157f, 2.207f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-67.796f, 6804.189f, 1.39f), new Vector3(0f, 0f, -32f)), 
                            new BuildingObject("prop_byard_ladder01", new Vector3(-78.558f, 6797.836f, 5.464f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_tree_eng_oak_creator", new Vector3(-44.057f, 6801.221f, 9.903f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_tree_olive_creator", new Vector3(-41.739f, 6828.457f, 11.762f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-97.891f, 6803.144f, 2.207f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-46.459f, 6731.815f, 11.6f), new Vector3(-10.922f, -1.417f, 91.531f)), 
                            new BuildingObject("p_lev_sofa_s", new Vector3(-82.278f, 6748.423f, 2.934f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_rub_buswreck_01", new Vector3(-94.995f, 6764.296f, 4.422f), new Vector3(0f, 0f, 73f)), 
                            new BuildingObject("0xb0943fc7", new Vector3(-72.917f, 6726.101f, 3.072f), new Vector3(17.734f, -21.15f, -42.731f)), 
                            new BuildingObject("prop_bush_lrg_01e_cr", new Vector3(-50.625f, 6834.536f, 9.164f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-98.823f, 6803.798f, 2.207f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_cctv_pole_01a", new Vector3(-105.392f, 6823.994f, 0.887f), new Vector3(0f, 0f, -89f)), 
                            new BuildingObject("p_num_plate_03", new Vector3(-79.451f, 6788.01f, 2.515f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_cctv_cam_01a", new Vector3(-94.089f, 6811.772f, 3.43f), new Vector3(0f, 0f, -26f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-89.341f, 6801.792f, 2.387f), new Vector3(0f, 0f, 57f)), 
                            new BuildingObject("prop_sluicegatel", new Vector3(-57.787f, 6845.823f, -0.291f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_rock_5_smash2", new Vector3(-37.232f, 6756.011f, 12.721f), new Vector3(-2.397f, -14.018f, -29.951f)), 
                            new BuildingObject("prop_bin_07c", new Vector3(-69.356f, 6790.204f, 1.028f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_01mb", new Vector3(-106.649f, 6816.886f, 6.492f), new Vector3(0f, 0f, 142.998f)), 
                            new BuildingObject("prop_ld_dstpillar_06", new Vector3(-92.312f, 6799.613f, 2.777f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_pool_cue", new Vector3(-102.268f, 6817.065f, 0.957f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_tv_cabinet_03", new Vector3(-100.554f, 6808.545f, 0.957f), new Vector3(0f, 0f, 143.001f)), 
                            new BuildingObject("p_shoalfish_s", new Vector3(-100.414f, 6836.192f, -2.936f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("ng_proc_cigpak01a", new Vector3(-57.433f, 6797.095f, 5.941f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_hei_warehousetrolly_02", new Vector3(-61.366f, 6809.241f, 2.067f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_container", new Vector3(-97.99f, 6775.275f, 3.27f), new Vector3(0f, 0f, 153.999f)), 
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-94.172f, 6800.68f, 2.454f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-95.701f, 6801.801f, 2.426f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("prop_container_ld2", new Vector3(-78.91f, 6794.099f, 0.807f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_facgate_03b_l", new Vector3(-80.94f, 6725.281f, 3.916f), new Vector3(0f, 0f, -95f)), 
                            new BuildingObject("prop_bush_lrg_01c_cr", new Vector3(-94.637f, 6797.203f, -0.175f), new Vector3(0f, 0f, 16f)), 
                            new BuildingObject("prop_rub_cont_01b", new Vector3(-95.071f, 6772.342f, 0.95f), new Vector3(0f, 0f, 157.825f)), 
                            new BuildingObject("prop_ld_dstpillar_07", new Vector3(-86.652f, 6809.579f, 1.673f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-97.077f, 6802.769f, 2.383f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("prop_weld_torch", new Vector3(-69.248f, 6781.358f, 2.53f), new Vector3(62.008f, -99.543f, 147.763f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-98.562f, 6804.825f, 2.207f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-87.477f, 6808.462f, 1.957f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_paint_stepl01", new Vector3(-62.844f, 6811.848f, 1.47f), new Vector3(0f, 0f, 172.102f)), 
                            new BuildingObject("prop_tv_flat_01", new Vector3(-96.078f, 6813.074f, 2.63f), new Vector3(0f, 0f, -36f)), 
                            new BuildingObject("prop_cctv_pole_01a", new Vector3(-112.866f, 6813.989f, 0.887f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_fbi3_coffee_table", new Vector3(-63.709f, 6814.045f, 3.318f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_wall_light_05a", new Vector3(-98.799f, 6809.86f, 5.578f), new Vector3(0f, 0f, -33f)), 
                            new BuildingObject("v_ret_247_popcan2", new Vector3(-72.89f, 6806.449f, 1.83f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-49.655f, 6792.207f, 7.506f), new Vector3(0f, 0f, 85f)), 
                            new BuildingObject("prop_woodpile_03a", new Vector3(-59.429f, 6816.79f, 4.691f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-88.49f, 6807.102f, 1.957f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_minigun_01", new Vector3(-94.526f, 6789.048f, 3.5f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-89.504f, 6805.741f, 1.957f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_cash_crate_01", new Vector3(-57.405f, 6797.901f, 4.986f), new Vector3(0f, 0f, -12f)), 
                            new BuildingObject("prop_rock_4_d", new Vector3(-93.676f, 6789.978f, 0.54f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-96.695f, 6775.868f, 4.493f), new Vector3(0f, 0f, -166.999f)), 
                            new BuildingObject("prop_water_frame", new Vector3(-72.269f, 6816.968f, 6.491f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_rub_scrap_04", new Vector3(-79.743f, 6758.768f, 1.277f), new Vector3(0f, 0f, -10f)), 
                            new BuildingObject("hei_prop_mini_sever_01", new Vector3(-62.195f, 6818.763f, 3.83f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-55.689f, 6780.902f, 8.586f), new Vector3(0f, 0f, 63.999f)), 
                            new BuildingObject("prop_asteroid_01", new Vector3(-136.946f, 6820.83f, -3.259f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_cctv_cam_04a", new Vector3(-70.259f, 6807.127f, 6.491f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_jyard_block_01a", new Vector3(-94.838f, 6788.712f, 0.5f), new Vector3(0f, 0f, 43f)), 
                            new BuildingObject("prop_const_fence03a_cr", new Vector3(-49.208f, 6818.133f, 10.354f), new Vector3(0f, 0f, 95f)), 
                            new BuildingObject("hei_prop_yah_table_01", new Vector3(-59.273f, 6797.097f, 4.96f), new Vector3(0f, 0f, -4f)), 
                            new BuildingObject("prop_cctv_cam_05a", new Vector3(-62.361f, 6813.372f, 5.76f), new Vector3(0f, 0f, -45f)), 
                            new BuildingObject("prop_off_chair_04", new Vector3(-62.971f, 6815.97f, 3.318f), new Vector3(0f, 0f, 110f)), 
                            new BuildingObject("prop_cctv_cont_02", new Vector3(-62.274f, 6816.823f, 4.1f), new Vector3(0f, 0f, -84f)), 
                            new BuildingObject("hei_prop_hei_pic_hl_valkyrie", new Vector3(-57.711f, 6796.348f, 6.67f), new Vector3(0f, 0f, 170.999f)), 
                            new BuildingObject("prop_rub_wheel_01", new Vector3(-93.859f, 6767.782f, 0.998f), new Vector3(79.019f, 172.716f, -171.662f)), 
                            new BuildingObject("prop_air_generator_03", new Vector3(-70.796f, 6780.603f, 1.129f), new Vector3(0f, 0f, -108.001f)), 
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-56.743f, 6800.072f, 7.43f), new Vector3(0f, 0f, -140.999f)), 
                            new BuildingObject("prop_container_old1", new Vector3(-97.539f, 6776.555f, 0.471f), new Vector3(0f, 0f, -27f)), 
                            new BuildingObject("prop_worklight_02a", new Vector3(-79.087f, 6794.412f, 6.451f), new Vector3(0f, 0f, -10f)), 
                            new BuildingObject("p_banknote_s", new Vector3(-99.999f, 6808.355f, 1.714f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_01mb", new Vector3(-98.079f, 6816.102f, 0.957f), new Vector3(0f, 0f, 55.6f)), 
                            new BuildingObject("prop_cntrdoor_ld_r", new Vector3(-63.31f, 6813.2f, 4.58f), new Vector3(1.717f, 2.293f, -9.809f)), 
                            new BuildingObject("prop_vend_snak_01_tu", new Vector3(-99.47f, 6814.642f, 1.85f), new Vector3(0f, 0f, -31f)), 
                            new BuildingObject("prop_cs_tv_stand", new Vector3(-63.297f, 6818.949f, 3.45f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-90.553f, 6804.332f, 1.957f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_worklight_02a", new Vector3(-76.002f, 6836.487f, 3.195f), new Vector3(0f, 0f, -34f)), 
                            new BuildingObject("p_bloodsplat_s", new Vector3(-69.869f, 6812.069f, 1.32f), new Vector3(0f, 0f, -89.999f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-90.55f, 6803.124f, 1.957f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("ng_proc_food_bag01a", new Vector3(-98.257f, 6806.685f, 0.957f), new Vector3(0f, 0f, -40f)), 
                            new BuildingObject("prop_bush_lrg_01c_cr", new Vector3(-58.652f, 6781.753f, 7.109f), new Vector3(0f, 0f, 16f)), 
                            new BuildingObject("prop_sluicegatel", new Vector3(-88.393f, 6804.495f, 5.603f), new Vector3(-88.842f, 0f, -36.751f)), 
                            new BuildingObject("prop_cash_crate_01", new Vector3(-57.223f, 6799.038f, 4.986f), new Vector3(0f, 0f, -12f)), 
                            new BuildingObject("prop_wall_light_20a", new Vector3(-92.761f, 6812.793f, 5.444f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-87.367f, 6810.1f, 1.957f), new Vector3(0f, 0f, 55f)), 
                            new BuildingObject("prop_container_03_ld", new Vector3(-57.98f, 6799.462f, 4.79f), new Vector3(0f, 0f, 170.999f)), 
                            new BuildingObject("prop_byard_rampold_cr", new Vector3(-87.281f, 6798.254f, 1.02f), new Vector3(0f, 0f, 144.999f)), 
                            new BuildingObject("prop_rail_boxcar4", new Vector3(-97.696f, 6765.466f, 0.267f), new Vector3(0f, 0f, -20f)), 
                            new BuildingObject("v_ret_gc_phone", new Vector3(-100.954f, 6808.718f, 1.69f), new Vector3(0f, 0f, 81.932f)), 
                            new BuildingObject("prop_ld_dstpillar_07", new Vector3(-86.691f, 6809.542f, 3.673f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("hei_prop_heist_weed_pallet", new Vector3(-71.712f, 6813.986f, 1.045f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_container_ld2", new Vector3(-67.961f, 6828.697f, 0.637f), new Vector3(0f, 0f, 88f)), 
                            new BuildingObject("hei_prop_bank_cctv_01", new Vector3(-96.569f, 6771.483f, 3.511f), new Vector3(0f, 0f, 6f)), 
                            new BuildingObject("prop_shuttering04", new Vector3(-98.364f, 6778.473f, 0.645f), new Vector3(0f, 0f, -17f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-91.393f, 6798.969f, 2.387f), new Vector3(0f, 0f, 53f)), 
                            new BuildingObject("hei_prop_yah_table_02", new Vector3(-58.772f, 6800.057f, 4.986f), new Vector3(0f, 0f, 79f)), 
                            new BuildingObject("prop_off_chair_01", new Vector3(-97.917f, 6813.015f, 0.957f), new Vector3(0f, 0f, -36f)), 
                            new BuildingObject("prop_pool_tri", new Vector3(-103.422f, 6814.144f, 1.86f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstpillar_07", new Vector3(-92.731f, 6813.115f, 3.011f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_air_woodsteps", new Vector3(-69.218f, 6808.633f, 0.946f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-86.97f, 6809.137f, 4.68f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-88f, 6807.746f, 4.29f), new Vector3(0f, 0f, 142.999f)), 
                            new BuildingObject("prop_set_generator_01_cr", new Vector3(-92.173f, 6772.159f, 1.68f), new Vector3(0f, 0f, 71f)), 
                            new BuildingObject("prop_air_lights_02a", new Vector3(-110.729f, 6812.967f, 9.314f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_ice_box_01_s", new Vector3(-69.293f, 6816.015f, 1.75f), new Vector3(0f, 0f, 93f)), 
                            new BuildingObject("prop_box_ammo03a_set2", new Vector3(-60.142f, 6800.737f, 2.37f), new Vector3(0f, 0f, -9f)), 
                            new BuildingObject("prop_air_cargo_04a", new Vector3(-66.621f, 6825.375f, 0.62f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_bush_lrg_01c_cr", new Vector3(-129.607f, 6813.671f, 4.537f), new Vector3(0f, 0f, 16f)), 
                            new BuildingObject("prop_byard_ladder01", new Vector3(-74.155f, 6809.427f, 1.894f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-110.452f, 6813.303f, 9.314f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-90.297f, 6761.906f, 0.727f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-90.824f, 6763.192f, 4.416f), new Vector3(0f, 0f, 73f)), 
                            new BuildingObject("prop_byard_ladder01", new Vector3(-78.387f, 6800.199f, 1.773f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("p_shoalfish_s", new Vector3(-100.555f, 6837.722f, -3.015f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_barrel_float_2", new Vector3(-78.249f, 6787.229f, 0.207f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_drug_package_02", new Vector3(-60.22f, 6801.164f, 2.814f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("ng_proc_sodacan_01b", new Vector3(-59.371f, 6797.278f, 5.429f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_byard_rowboat3", new Vector3(-76.592f, 6832.256f, 0.01f), new Vector3(0f, 0f, -22f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-72.142f, 6781.601f, 1.028f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_cash_depot_billbrd", new Vector3(-62.089f, 6809.269f, 4.027f), new Vector3(0f, 0f, 81f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-79.519f, 6806.478f, 0.681f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_sluicegatel", new Vector3(-96.384f, 6808.937f, 5.592f), new Vector3(-88.842f, 0f, -36.751f)), 
                            new BuildingObject("prop_tv_cabinet_03", new Vector3(-98.477f, 6812.455f, 0.957f), new Vector3(0f, 0f, 143.001f)), 
                            new BuildingObject("prop_const_fence03a_cr", new Vector3(-50.16f, 6796.742f, 7.381f), new Vector3(0f, 0f, 86f)), 
                            new BuildingObject("prop_air_lights_02b", new Vector3(-85.117f, 6798.892f, 0.554f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_off_chair_04b", new Vector3(-98.481f, 6807.819f, 0.957f), new Vector3(0f, 0f, -48f)), 
                            new BuildingObject("prop_container_01mb", new Vector3(-75.154f, 6839.104f, -0.364f), new Vector3(0f, 0f, 123f)), 
                            new BuildingObject("prop_barrel_float_2", new Vector3(-78.206f, 6787.38f, 0.212f), new Vector3(0f, 0f, 0f)), 
                            new BuildingObject("prop_dock_bouy_3", new Vector3(-74.613f, 6854.068f, -0.253f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-97.891f, 6805.678f, 5.174f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("v_ilev_out_serv_sign", new Vector3(-92.208f, 6761.938f, 2.966f), new Vector3(0f, 0f, -11f)),
                            new BuildingObject("prop_tree_olive_cr2", new Vector3(-35.862f, 6814.871f, 12.087f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_carrier_lightset_1", new Vector3(-95.202f, 6762.785f, 7.195f), new Vector3(0f, 0f, -18f)),
                            new BuildingObject("p_ld_heist_bag_s_pro", new Vector3(-67.189f, 6802.602f, 1.295f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("p_cs_toaster_s", new Vector3(-99.459f, 6814.544f, 2.765f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_hei_drug_pack_01b", new Vector3(-58.712f, 6800.501f, 5.49f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_box_wood05b", new Vector3(-61.155f, 6798.002f, 3.086f), new Vector3(0f, 0f, 77f)),
                            new BuildingObject("prop_cs_cctv", new Vector3(-68.552f, 6790.891f, 3.829f), new Vector3(0f, 0f, -5.999f)),
                            new BuildingObject("prop_roofvent_06a", new Vector3(-99.239f, 6811.346f, 6.597f), new Vector3(0f, 0f, -38f)),
                            new BuildingObject("prop_container_03b", new Vector3(-78.903f, 6794.418f, 3.629f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_cs_sol_glasses", new Vector3(-58.636f, 6800.539f, 5.563f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-90.262f, 6812.136f, 1.957f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("prop_mb_cargo_02a", new Vector3(-74.384f, 6812.791f, 0.759f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-96.665f, 6804.807f, 5.17f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("prop_wall_light_05c", new Vector3(-62.832f, 6817.756f, 5.76f), new Vector3(0f, 0f, -8f)),
                            new BuildingObject("prop_devin_box_closed", new Vector3(-62.232f, 6816.577f, 3.6f), new Vector3(0f, 0f, 86.999f)),
                            new BuildingObject("prop_rock_4_c", new Vector3(-92.03f, 6760.76f, 0.645f), new Vector3(0f, 0f, -11f)),
                            new BuildingObject("prop_air_stair_02", new Vector3(-70.896f, 6831.916f, 0.58f), new Vector3(-4.601f, -0.412f, 92.006f)),
                            new BuildingObject("prop_dock_crane_02_cab", new Vector3(-76.494f, 6838.452f, 2.21f), new Vector3(0f, 0f, -58f)),
                            new BuildingObject("prop_air_lights_02b", new Vector3(-85.021f, 6760.158f, 0.814f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-68.038f, 6804.47f, 1.36f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-103.512f, 6816.59f, 5.63f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_wall_light_05c", new Vector3(-62.987f, 6815.474f, 5.76f), new Vector3(0f, 0f, -10f)),
                            new BuildingObject("0xb3b836b0", new Vector3(-68.999f, 6767.507f, 2.612f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-95.273f, 6803.773f, 5.2f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-49.483f, 6794.313f, 7.531f), new Vector3(0f, 0f, 85f)),
                            new BuildingObject("prop_ld_dstcover_01", new Vector3(-91.144f, 6812.554f, 2.202f), new Vector3(0f, 0f, -34f)),
                            new BuildingObject("prop_elecbox_15_cr", new Vector3(-58.765f, 6793.427f, 1.387f), new Vector3(0f, 0f, 74f)),
                            new BuildingObject("prop_container_ld", new Vector3(-60.256f, 6813.915f, 1.868f), new Vector3(0f, 0f, -7f)),
                            new BuildingObject("prop_asteroid_01", new Vector3(-101.436f, 6797.846f, 4.361f), new Vector3(0f, 0f, 143.999f)),
                            new BuildingObject("prop_barrel_pile_01", new Vector3(-71.769f, 6838.683f, 0.53f), new Vector3(0f, 0f, 37f)),
                            new BuildingObject("p_shoalfish_s", new Vector3(-100.374f, 6838.737f, -3.061f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_asteroid_01", new Vector3(-76.614f, 6742.036f, 3.102f), new Vector3(0f, 0f, -35.001f)),
                            new BuildingObject("prop_wall_light_15a", new Vector3(-67.501f, 6805.995f, 5.504f), new Vector3(0f, 0f, -46f)),
                            new BuildingObject("hei_prop_heist_thermite_case", new Vector3(-60.158f, 6808.477f, 2.15f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-101.612f, 6811.556f, 5.571f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_wall_light_05c", new Vector3(-97.355f, 6764.589f, 4.236f), new Vector3(0f, 0f, -24f)),
                            new BuildingObject("prop_air_lights_02b", new Vector3(-77.366f, 6782.79f, 0.901f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("ng_proc_tyre_01", new Vector3(-63.643f, 6787.493f, 4.233f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_cctv_cam_01a", new Vector3(-98.302f, 6763.597f, 6.84f), new Vector3(0f, 0f, -15f)),
                            new BuildingObject("prop_rock_4_c", new Vector3(-93.234f, 6798.665f, 3.218f), new Vector3(0f, 0f, -11f)),
                            new BuildingObject("prop_rock_4_c", new Vector3(-93.766f, 6798.166f, 2.323f), new Vector3(0f, 0f, -11f)),
                            new BuildingObject("prop_car_door_04", new Vector3(-65.836f, 6839.616f, 0.639f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("w_lr_grenadelauncher", new Vector3(-71.76f, 6811.326f, 1.045f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_air_cargo_04a", new Vector3(-65.533f, 6817.113f, 1.035f), new Vector3(0f, 0f, -7f)),
                            new BuildingObject("prop_asteroid_01", new Vector3(-112.905f, 6798.866f, 3.781f), new Vector3(0f, 0f, -106f)),
                            new BuildingObject("prop_asteroid_01", new Vector3(-116.565f, 6800.151f, -2.181f), new Vector3(0f, 0f, 149.999f)),
                            new BuildingObject("prop_box_wood08a", new Vector3(-61.193f, 6798.031f, 1.583f), new Vector3(0f, 0f, 78f)),
                            new BuildingObject("prop_roofvent_06a", new Vector3(-95.363f, 6808.422f, 6.582f), new Vector3(0f, 0f, -38f)),
                            new BuildingObject("prop_satdish_s_04c", new Vector3(-108.818f, 6812.498f, 9.314f), new Vector3(0f, 0f, 41f)),
                            new BuildingObject("prop_ecola_can", new Vector3(-91.019f, 6775.651f, 1.828f), new Vector3(4.262f, 4.325f, 103.655f)),
                            new BuildingObject("hei_prop_heist_pic_05", new Vector3(-57.02f, 6797.369f, 6.648f), new Vector3(0f, 0f, -99f)),
                            new BuildingObject("prop_roofvent_06a", new Vector3(-90.75f, 6805.021f, 6.583f), new Vector3(0f, 0f, -38f)),
                            new BuildingObject("prop_rock_5_c", new Vector3(-38.194f, 6758.429f, 12.544f), new Vector3(15.153f, -6.889f, -56.995f)),
                            new BuildingObject("p_blueprints_01_s", new Vector3(-97.832f, 6814.257f, 2.677f), new Vector3(0f, 0f, -36f)),
                            new BuildingObject("prop_water_ramp_02", new Vector3(-92.682f, 6778.307f, 0.7f), new Vector3(0f, 0f, 158.001f)),
                            new BuildingObject("0xb0943fc7", new Vector3(-38.33f, 6760.61f, 12.293f), new Vector3(-9.334f, 12.129f, 124.369f)),
                            new BuildingObject("prop_bmu_02_ld", new Vector3(-68.647f, 6828.508f, 4.33f), new Vector3(0f, 0f, -1f)),
                            new BuildingObject("prop_satdish_s_04b", new Vector3(-109.309f, 6811.726f, 9.314f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_plant_group_04_cr", new Vector3(-58.672f, 6841.981f, 2.032f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_container_hole", new Vector3(-71.145f, 6812.751f, 0.847f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_aircon_m_04", new Vector3(-87.825f, 6807.653f, 6.661f), new Vector3(0f, 0f, -36f)),
                            new BuildingObject("prop_aircon_m_08", new Vector3(-89.507f, 6806.381f, 6.62f), new Vector3(0f, 0f, 52f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-68.389f, 6805.688f, 2.05f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_laptop_jimmy", new Vector3(-62.331f, 6816.032f, 3.981f), new Vector3(0f, 0f, -91f)),
                            new BuildingObject("prop_wall_light_05c", new Vector3(-58.384f, 6797.14f, 7.43f), new Vector3(0f, 0f, -10f)),
                            new BuildingObject("prop_tree_olive_cr2", new Vector3(-99.805f, 6799.45f, -0.553f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-96.811f, 6776.316f, 2.057f), new Vector3(0f, 0f, -32f)),
                            new BuildingObject("p_rc_handset", new Vector3(-62.16f, 6818.83f, 4.42f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-98.587f, 6774.736f, 2.057f), new Vector3(0f, 0f, -32f)),
                            new BuildingObject("prop_ven_market_table1", new Vector3(-68.19f, 6805.562f, 1.61f), new Vector3(0f, 0f, -63f)),
                            new BuildingObject("hei_prop_heist_weed_pallet", new Vector3(-71.721f, 6812.394f, 1.045f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_gun_case_02", new Vector3(-71.941f, 6807.675f, 1.16f), new Vector3(0f, 0f, 92f)),
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-64.133f, 6817.788f, 5.76f), new Vector3(0f, 0f, 83f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-101.833f, 6815.383f, 5.631f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_roadcone01b", new Vector3(-85.189f, 6758.283f, 0.808f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_mini_sever_01", new Vector3(-95.954f, 6812.372f, 1.457f), new Vector3(0f, 0f, -31f)),
                            new BuildingObject("prop_parking_wand_01", new Vector3(-77.765f, 6783.107f, 1.737f), new Vector3(5.006f, -116.761f, 176.818f)),
                            new BuildingObject("hei_prop_mini_sever_03", new Vector3(-94.728f, 6811.782f, 0.957f), new Vector3(0f, 0f, -34f)),
                            new BuildingObject("prop_poolball_8", new Vector3(-102.494f, 6815.311f, 1.86f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_asteroid_01", new Vector3(-126.413f, 6811.983f, -2.929f), new Vector3(0f, 0f, 149.999f)),
                            new BuildingObject("prop_cs_cctv", new Vector3(-56.214f, 6802.456f, 7.301f), new Vector3(0f, 0f, -139.999f)),
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-64.356f, 6816.301f, 5.737f), new Vector3(0f, 0f, 83f)),
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-99.161f, 6806.887f, 3.685f), new Vector3(0f, 0f, 126f)),
                            new BuildingObject("prop_barrel_03d", new Vector3(-78.362f, 6787.42f, 0.889f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_cablespool_02", new Vector3(-67.811f, 6842.8f, 1.12f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_box_ammo03a_set", new Vector3(-58.386f, 6807.045f, 2.62f), new Vector3(0f, 0f, 65f)),
                            new BuildingObject("prop_container_03_ld", new Vector3(-63.046f, 6816.731f, 3.119f), new Vector3(0f, 0f, -4f)),
                            new BuildingObject("prop_mp_barrier_02b", new Vector3(-83.435f, 6758.076f, 0.996f), new Vector3(0f, 0f, -10f)),
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-100.754f, 6807.961f, 3.705f), new Vector3(0f, 0f, 126f)),
                            new BuildingObject("hei_prop_heist_weed_pallet_02", new Vector3(-59.204f, 6818.865f, 2.067f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_barier_conc_02c", new Vector3(-79.352f, 6758.064f, 1.292f), new Vector3(0f, 0f, -13f)),
                            new BuildingObject("prop_walllight_ld_01b", new Vector3(-62.222f, 6796.217f, 3.826f), new Vector3(0f, 0f, -41f)),
                            new BuildingObject("hei_prop_hei_carrier_disp_01", new Vector3(-101.037f, 6816.53f, 3.725f), new Vector3(0f, 0f, -14.001f)),
                            new BuildingObject("prop_cs_tv_stand", new Vector3(-101.285f, 6811.952f, 0.957f), new Vector3(0f, 0f, -128f)),
                            new BuildingObject("prop_elecbox_24b", new Vector3(-69.326f, 6793.368f, 1.1f), new Vector3(0f, 0f, -3f)),
                            new BuildingObject("prop_plant_group_04_cr", new Vector3(-105.204f, 6787.09f, 1.722f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_amb_ciggy_01", new Vector3(-98.39f, 6775.651f, 3.562f), new Vector3(1.808f, -127.718f, 77.852f)),
                            new BuildingObject("prop_container_01mb", new Vector3(-98.055f, 6815.853f, 3.78f), new Vector3(0f, 0f, 55.999f)),
                            new BuildingObject("prop_pool_rack_02", new Vector3(-104.851f, 6817.173f, 2.128f), new Vector3(0f, 0f, 52f)),
                            new BuildingObject("prop_ld_dstsign_01", new Vector3(-91.714f, 6813.148f, 1.957f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("p_shoalfish_s", new Vector3(-99.032f, 6837.027f, -2.95f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_pool_rack_01", new Vector3(-105.416f, 6816.423f, 2.249f), new Vector3(0f, 0f, 49f)),
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-63.308f, 6789.037f, 4.233f), new Vector3(0f, 0f, 81f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-67.49f, 6803.448f, 1.46f), new Vector3(0f, 0f, -76f)),
                            new BuildingObject("prop_cs_tv_stand", new Vector3(-100.734f, 6811.522f, 0.957f), new Vector3(0f, 0f, 52.001f)),
                            new BuildingObject("prop_boxpile_06b", new Vector3(-79.476f, 6787.047f, 1.075f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("ng_proc_cigarette01a", new Vector3(-58.432f, 6800.572f, 5.427f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_speaker_05", new Vector3(-97.84f, 6814.119f, 4.224f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("p_int_jewel_plant_02", new Vector3(-102.58f, 6809.998f, 0.957f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("v_corp_offchair", new Vector3(-99.714f, 6808.959f, 0.957f), new Vector3(0f, 0f, -38f)),
                            new BuildingObject("w_am_fire_exting", new Vector3(-93.935f, 6811.628f, 2.877f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("p_rcss_folded", new Vector3(-101.118f, 6766.204f, 4.385f), new Vector3(0f, 0f, 17f)),
                            new BuildingObject("prop_barrier_wat_03b", new Vector3(-68.725f, 6789.736f, 1.045f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_pooltable_02", new Vector3(-103.471f, 6814.358f, 0.957f), new Vector3(0f, 0f, -36f)),
                            new BuildingObject("p_beefsplitter_s", new Vector3(-65.571f, 6805.105f, 1.341f), new Vector3(0f, 0f, -65f)),
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-49.303f, 6796.428f, 7.727f), new Vector3(0f, 0f, 85f)),
                            new BuildingObject("prop_bodyarmour_03", new Vector3(-56.73f, 6800.154f, 5.4f), new Vector3(1.245f, -0.3f, -103.002f)),
                            new BuildingObject("rock_4_cl_2_1", new Vector3(-82.974f, 6767.923f, 0.863f), new Vector3(-4.569f, 0.943f, 173.073f)),
                            new BuildingObject("prop_laptop_jimmy", new Vector3(-99.379f, 6807.804f, 1.666f), new Vector3(0f, 0f, 146f)),
                            new BuildingObject("prop_const_fence03a_cr", new Vector3(-53.572f, 6785.604f, 7.466f), new Vector3(0f, 0f, 58.999f)),
                            new BuildingObject("w_ar_advancedrifle", new Vector3(-67.998f, 6806.456f, 2.311f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_bush_lrg_01c_cr", new Vector3(-105.128f, 6801.81f, -0.484f), new Vector3(0f, 0f, 16f)),
                            new BuildingObject("prop_cablespool_03", new Vector3(-79.416f, 6833.783f, -0.713f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_container_03mb", new Vector3(-76.056f, 6808.076f, 0.91f), new Vector3(0f, 0f, 91f)),
                            new BuildingObject("prop_container_01mb", new Vector3(-103.787f, 6808.453f, 3.78f), new Vector3(0f, 0f, 55.999f)),
                            new BuildingObject("prop_monitor_04a", new Vector3(-99.02f, 6807.214f, 1.666f), new Vector3(0f, 0f, 145.001f)),
                            new BuildingObject("prop_bush_med_03_cr2", new Vector3(-56.892f, 6807.625f, 2.324f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_container_ld2", new Vector3(-71.399f, 6813.085f, 3.669f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("w_ar_bullpuprifle", new Vector3(-68.182f, 6805.83f, 2.019f), new Vector3(0f, 0f, -61f)),
                            new BuildingObject("prop_jyard_block_01a", new Vector3(-105.447f, 6766.319f, 0.576f), new Vector3(0f, 0f, 67f)),
                            new BuildingObject("prop_ld_bench01", new Vector3(-91.867f, 6810.819f, 0.957f), new Vector3(0f, 0f, -34f)),
                            new BuildingObject("hei_prop_heist_weed_pallet", new Vector3(-59.67f, 6814.895f, 2.067f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_hei_drug_case", new Vector3(-58.76f, 6799.964f, 5.79f), new Vector3(0.988f, 0.816f, 76.998f)),
                            new BuildingObject("hei_prop_mini_sever_01", new Vector3(-96.485f, 6812.74f, 1.457f), new Vector3(0f, 0f, -31f)),
                            new BuildingObject("hei_prop_heist_trevor_case", new Vector3(-57.62f, 6797.929f, 5.34f), new Vector3(0.111f, 0.48f, -100.265f)),
                            new BuildingObject("prop_off_chair_04", new Vector3(-99.066f, 6808.338f, 0.957f), new Vector3(0f, 0f, -34f)),
                            new BuildingObject("w_at_scope_large", new Vector3(-68.024f, 6805.368f, 1.999f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_mini_sever_01", new Vector3(-101.403f, 6809.947f, 1.457f), new Vector3(0f, 0f, 50f)),
                            new BuildingObject("prop_cash_trolly", new Vector3(-57.66f, 6796.979f, 5.46f), new Vector3(0.573f, -1.719f, 0.017f)),
                            new BuildingObject("p_gcase_s", new Vector3(-100.728f, 6815.732f, 0.957f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("hei_prop_carrier_cargo_03a", new Vector3(-79.426f, 6784.362f, 0.896f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_conc_sacks_02a", new Vector3(-91.926f, 6762.199f, 4.31f), new Vector3(0f, 0f, -20f)),
                            new BuildingObject("prop_elecbox_24", new Vector3(-62.253f, 6791.533f, 1.254f), new Vector3(0f, 0f, 167.999f)),
                            new BuildingObject("prop_walllight_ld_01b", new Vector3(-90.01f, 6764.005f, 3.668f), new Vector3(0f, 0f, 36f)),
                            new BuildingObject("hei_prop_heist_weed_block_01b", new Vector3(-62.231f, 6813.466f, 3.38f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_watercooler_dark", new Vector3(-103.486f, 6810.139f, 0.957f), new Vector3(0f, 0f, 142.001f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-71.184f, 6807.757f, 3.487f), new Vector3(0f, 0f, 7f)),
                            new BuildingObject("prop_cash_depot_billbrd", new Vector3(-88.488f, 6807.355f, 2.817f), new Vector3(0f, 0f, -123f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-93.62f, 6810.109f, 5.631f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_bodyarmour_02", new Vector3(-56.78f, 6799.729f, 5.377f), new Vector3(0f, 0f, -96f)),
                            new BuildingObject("prop_satdish_2_f", new Vector3(-64.487f, 6815.03f, 5.138f), new Vector3(0f, 0f, -85f)),
                            new BuildingObject("p_cs_bbbat_01", new Vector3(-70.004f, 6810.774f, 1.045f), new Vector3(0f, 0f, 21f)),
                            new BuildingObject("prop_scn_police_torch", new Vector3(-78.514f, 6835.091f, 4.262f), new Vector3(-1.81f, 2.649f, -165.365f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-90.743f, 6807.984f, 5.631f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-96.465f, 6806.402f, 5.536f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_rock_4_c", new Vector3(-91.035f, 6795.352f, 0.547f), new Vector3(0f, 0f, -11f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-94.292f, 6804.797f, 5.536f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_wall_light_05a", new Vector3(-92.544f, 6803.721f, 5.54f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("prop_vend_soda_01", new Vector3(-70.845f, 6790.367f, 1.98f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_ld_dstpillar_06", new Vector3(-89.794f, 6802.265f, 3.003f), new Vector3(0f, 0f, 55f)),
                            new BuildingObject("prop_cs_heist_bag_02", new Vector3(-58.36f, 6801.293f, 4.988f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("hei_prop_heist_weed_pallet_02", new Vector3(-71.775f, 6816.033f, 1.045f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_speaker_01", new Vector3(-107.544f, 6812.958f, 0.957f), new Vector3(0f, 0f, 91f)),
                            new BuildingObject("ng_proc_tyre_01", new Vector3(-66.049f, 6838.749f, 0.667f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("v_ilev_mchalkbrd_5", new Vector3(-94.77f, 6812.191f, 2.814f), new Vector3(0f, 0f, -30f)),
                            new BuildingObject("prop_wall_light_20a", new Vector3(-69.638f, 6795.686f, 3.331f), new Vector3(0f, 0f, 176.999f)),
                            new BuildingObject("p_bloodsplat_s", new Vector3(-66.489f, 6803.278f, 2.841f), new Vector3(0f, 0f, -65f)),
                            new BuildingObject("prop_laptop_jimmy", new Vector3(-63.842f, 6814.027f, 3.748f), new Vector3(0f, 0f, 137.999f)),
                            new BuildingObject("prop_aircon_m_10", new Vector3(-105.867f, 6810.94f, 6.602f), new Vector3(0f, 0f, -36f)),
                            new BuildingObject("p_amb_lap_top_02", new Vector3(-98.307f, 6812.293f, 1.666f), new Vector3(0f, 0f, 164.001f)),
                            new BuildingObject("prop_speaker_05", new Vector3(-100.648f, 6816.013f, 4.296f), new Vector3(0f, 0f, -33f)),
                            new BuildingObject("p_cs_locker_01_s", new Vector3(-101.927f, 6809.355f, 0.957f), new Vector3(0f, 0f, 143.001f)),
                            new BuildingObject("prop_cs_hand_radio", new Vector3(-100.539f, 6808.523f, 1.666f), new Vector3(-85.942f, 0f, 0f)),
                            new BuildingObject("prop_cs_hand_radio", new Vector3(-97.952f, 6812.014f, 1.666f), new Vector3(-85.942f, 0f, 0f)),
                            new BuildingObject("prop_amb_ciggy_01", new Vector3(-72.33f, 6801.603f, 1.863f), new Vector3(-0.314f, -31.014f, -41.476f)),
                            new BuildingObject("prop_tool_hammer", new Vector3(-91.013f, 6777.727f, 1.293f), new Vector3(7.889f, -112.572f, -9.056f)),
                            new BuildingObject("prop_aircon_m_08", new Vector3(-96.316f, 6813.323f, 6.664f), new Vector3(0f, 0f, 52f)),
                            new BuildingObject("prop_tv_cabinet_03", new Vector3(-99.173f, 6807.458f, 0.957f), new Vector3(0f, 0f, 143.001f)),
                            new BuildingObject("ng_proc_sodacan_01a", new Vector3(-59.379f, 6797.139f, 5.429f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("p_sunglass_m_s", new Vector3(-100.499f, 6808.319f, 1.714f), new Vector3(0f, 0f, 0f)),
                            new BuildingObject("prop_container_01mb", new Vector3(-106.702f, 6816.907f, 0.847f), new Vector3(0f, 0f, 142.999f)),
                            new BuildingObject("prop_cs_shirt_01", new Vector3(-59.46f, 6798.174f, 6.1f), new Vector3(-0.571f, 4.584f, 78.541f)),
                            new BuildingObject("prop_air_cargo_04b", new Vector3(-64.49f, 6821.677f, 1.024f), new Vector3(0f, 0f, -10f)),
                            new BuildingObject("prop_water_corpse_01", new Vector3(-70.512f, 6812.172f, 1.16f), new Vector3(-81.976f, -85.547f, -85.59f))

                        };

                        // Splits the table into three parallel lists. Index i in ObName, ObPos and
                        // ObRot always refers to the same entry, which the spawn loop below relies
                        // on.
                        foreach (BuildingObject bo in obj)
                        {
                            ObName.Add(bo.Name);
                            ObPos.Add(bo.Position);
                            ObRot.Add(bo.Rotation);
                        }

                        //vehicles
                        BuildingObject[] veh = new BuildingObject[]{
                            new BuildingObject("seashark2", new Vector3(-76.794f, 6821.598f, 0.696f), new Vector3(2.609f, 25.073f, 166.725f)),
                            new BuildingObject("dukes2", new Vector3(-83.881f, 6753.703f, 1.781f), new Vector3(-1.722f, 2.843f, 118.023f)),
                            new BuildingObject("carbonrs", new Vector3(-96.17f, 6781.924f, 1.214f), new Vector3(-20.15f, -86.438f, -47.438f)),
                            new BuildingObject("gburrito2", new Vector3(-73.121f, 6803.84f, 1.839f), new Vector3(-1.827f, 1.111f, 98.131f)),
                            new BuildingObject("gburrito2", new Vector3(-81.902f, 6791.701f, 1.552f), new Vector3(-1.448f, 1.245f, 175.477f)),
                            new BuildingObject("kuruma2", new Vector3(-77.233f, 6773.04f, 1.876f), new Vector3(1.829f, 1.549f, 166.611f))
                        };

                        // Same flattening for the vehicle table, giving parallel VehName, VehPos
                        // and VehRot lists.
                        foreach (BuildingObject bo in veh)
                        {
                            VehName.Add(bo.Name);
                            VehPos.Add(bo.Position);
                            VehRot.Add(bo.Rotation);
                        }

                        //peds
                        BuildingObject[] guards = new BuildingObject[]{
                            new BuildingObject("mp_m_freemode_01", new Vector3(-93.342f, 6762.032f, 1.396f), new Vector3(0f, 0f, 156.354f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-62.953f, 6815.993f, 3.766f), new Vector3(0f, 0f, -70f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-84.229f, 6799.534f, 1.604f), new Vector3(0f, 0f, -127.284f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-62.935f, 6785.662f, 2.241f), new Vector3(0f, 0f, 160.828f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-60.436f, 6809.443f, 5.687f), new Vector3(0f, 0f, 138.568f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-71.016f, 6807.887f, 2.045f), new Vector3(0f, 0f, 94.394f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-99.62f, 6765.452f, 5.366f), new Vector3(0f, 0f, 158.522f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-62.693f, 6788.195f, 5.23f), new Vector3(0f, 0f, 111.717f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-82.067f, 6784.266f, 1.747f), new Vector3(0f, 0f, 143.244f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-84.931f, 6757.845f, 1.825f), new Vector3(0f, 0f, 165.45f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-98.924f, 6810.465f, 1.957f), new Vector3(0f, 0f, -35.787f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-57.978f, 6802.329f, 8.609f), new Vector3(0f, 0f, 146.881f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-98.264f, 6811.396f, 1.957f), new Vector3(0f, 0f, 146.393f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-69.065f, 6806.51f, 2.127f), new Vector3(0f, 0f, 158.286f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-65.763f, 6845.033f, 6.206f), new Vector3(0f, 0f, 0.591f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-98.217f, 6764.737f, 2.261f), new Vector3(0f, 0f, 173.211f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-67.345f, 6828.705f, 4.569f), new Vector3(0f, 0f, -12.953f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-86.885f, 6795.651f, 1.523f), new Vector3(0f, 0f, -132.481f)),
                            new BuildingObject("mp_m_freemode_01", new Vector3(-71.664f, 6810.59f, 7.488f), new Vector3(0f, 0f, 125.746f))
                        };

                        // Same flattening for the guard table. Only PedPos and PedRot affect
                        // spawning.
                        foreach (BuildingObject bo in guards)
                        {
                            PedName.Add(bo.Name);
                            PedPos.Add(bo.Position);
                            PedRot.Add(bo.Rotation);
                        }

                        // Spawns one scenery prop per table entry, in table order. Every pass adds
                        // exactly one element to prList, a prop or null, so prList[o] always lines
                        // up with ObName[o].
                        for (int o = 0; o < ObName.Count; o++)
                        {
                            int num;
                            // A name written as "0x" followed by hex digits is taken as a
                            // ready-made model hash. Any other name is hashed from its text.
                            if (ObName[o].StartsWith("0x"))
                            {
                                // Parses the hex digits after "0x" as a 32-bit value.
                                // Convert.ToInt32 with base 16 reads a value whose top bit is set
                                // as a negative int instead of throwing.
                                num = Convert.ToInt32(ObName[o].Substring(2), 16);
                            }
                            else
                            {
                                // Turns a model name into the numeric hash that the Model
                                // constructor and CreateProp take.
                                num = Game.GenerateHash(ObName[o]);
                            }

                            Model mod = new Model(num);
                            // Asks the game to stream the model, waiting up to 10000 ms. The
                            // result is not checked here; the validity test and the IsLoaded loop
                            // below decide what happens next.
                            mod.Request(10000);
                            // A model that fails the validity or CD-image check is skipped. Its
                            // place in prList is left empty, so prList keeps the table's indices.
                            if (mod.IsValid && mod.IsInCdImage)
                            {
                                // Polls every 50 ms until the model is in memory, because creating
                                // a prop from an unloaded model would not produce one.
                                while (!mod.IsLoaded)
                                {
                                    Script.Wait(50);
                                }

                                // Spawns the prop non-dynamic and not snapped to the ground, so it
                                // keeps the exact height from the table.
                                prList.Add(World.CreateProp(num, ObPos[o], false, false));

                                //position
                                while (prList.Count <= o || prList[o] == null)
                                {
                                    // Waits until the entry just added at index o is a real prop
                                    // before the steps below configure it.
                                    Script.Wait(50);
                                }

                                // Collision is switched off while the prop is moved and rotated
                                // into place, then back on after freezing. This stops it from
                                // colliding with its surroundings mid-move and ending up somewhere
                                // other than its table position.
                                prList[o].IsCollisionEnabled = false;
                                prList[o].Position = ObPos[o];
                                prList[o].Rotation = ObRot[o];
                                // Freezing keeps the prop from falling or being knocked away once
                                // the player and guards are nearby.
                                prList[o].IsPositionFrozen = true;
                                prList[o].IsCollisionEnabled = true;
                            }
                            else
                            {
                                // Adding null keeps prList in step with the table. onShutDown
                                // skips null entries when deleting.
                                prList.Add(null);
                            }
                        }

                        //spawning

                        for (int i = 0; i < VehName.Count; i++)
                        {
                            // Uses only the Z rotation, as the heading. The X and Y values in the
                            // vehicle table have no effect here. No null check or retry is made,
                            // so vList may hold nulls, which onShutDown skips.
                            vList.Add(World.CreateVehicle(VehName[i], VehPos[i], VehRot[i].Z));
                        }

                        //spawning
                        for (int i = 0; i < PedName.Count; i++)
                        {
                            // Every guard is created from the same model regardless of the table's
                            // name column. If creation returns null, the loop below retries every
                            // 50 ms and writes each new attempt into the same slot.
                            pList.Add(World.CreatePed("mp_m_freemode_01", PedPos[i], PedRot[i].Z));
                            Ped guard = pList[i];
                            while (guard == null)
                            {
                                Script.Wait(50);
                                guard = pList[i] = World.CreatePed("mp_m_freemode_01", PedPos[i], PedRot[i].Z);
                            }

                            // The guard is frozen while its position and full rotation are set,
                            // then released. The placement is therefore applied before physics can
                            // move it.
                            guard.IsPositionFrozen = true;
                            //position
                            guard.Position = PedPos[i];
                            guard.Rotation = PedRot[i];
                            guard.IsPositionFrozen = false;
                            // Guards ignore events and keep still until the heist starts. Case 5
                            // clears this flag, at the same moment it adds the extra health and
                            // armour.
                            guard.BlockPermanentEvents = true;
                            // Starting health before the heist. Case 5 adds 300, so a guard that
                            // has taken no damage fights with 400.
                            guard.Health = 100;
                            guard.RelationshipGroup = rsg;

                            // Gives every guard the same fixed outfit. Each call sets one
                            // component slot to a drawable index, with texture 0 and palette 2.
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 1, 185, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 2, 1, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 3, 31, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 4, 10, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 6, 24, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 7, 142, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 8, 164, 0, 2);
                            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, pList[i], 11, 328, 0, 2);

                            // Picks one of eight weapons at random for each guard. The native
                            // returns an integer from 0 to 7 (the upper bound 8 is excluded), so
                            // each if below matches one value and exactly one weapon is given.
                            if (guard != null && guard.Exists())
                            {
                                int random = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 8);
                                if (random == 0)
                                {
                                    // The first true makes the weapon the guard's current one
                                    // straight away.
                                    guard.Weapons.Give(WeaponHash.MicroSMG, -1, true, true);
                                }
                                if (random == 1)
                                {
                                    guard.Weapons.Give(WeaponHash.CombatPistol, -1, true, true);
                                }
                                if (random == 2)
                                {
                                    guard.Weapons.Give(WeaponHash.Pistol, -1, true, true);
                                }
                                if (random == 3)
                                {
                                    guard.Weapons.Give(WeaponHash.AssaultRifle, -1, true, true);
                                }
                                if (random == 4)
                                {
                                    guard.Weapons.Give(WeaponHash.CarbineRifle, -1, true, true);
                                }
                                if (random == 5)
                                {
                                    guard.Weapons.Give(WeaponHash.SMG, -1, true, true);
                                }
                                if (random == 6)
                                {
                                    guard.Weapons.Give(WeaponHash.PumpShotgun, -1, true, true);
                                }
                                if (random == 7)
                                {
                                    guard.Weapons.Give(WeaponHash.MiniSMG, -1, true, true);
                                }
                            }
                        }

                        // container
                        Model bagHash = new Model("tr_prop_tr_container_01a");
                        // The container model must load before anything else here. Locks, tables
                        // and loot stacks are nested inside its check, so if it fails none of them
                        // spawn and all stay null.
                        bagHash.Request(10000);
                        if (bagHash.IsValid && bagHash.IsInCdImage)
                        {
                            while (!bagHash.IsLoaded)
                            {
                                Script.Wait(50);
                            }

                            // The three containers are placed at fixed coordinates and later
                            // paired with loot by position. Coke sits by containerProp1, gold by
                            // containerProp2 and weed by containerProp3, matching the pairing in
                            // case 10.
                            containerProp1 = World.CreateProp(
                                bagHash,
                                new Vector3(-91.984f, 6783.730f, 0.559f),
                                false, false);

                            containerProp2 = World.CreateProp(
                                bagHash,
                                 new Vector3(-92.390f, 6805.884f, 0.957f),
                                false, false);

                            containerProp3 = World.CreateProp(
                                bagHash,
                                 new Vector3(-69.780f, 6823.223f, 0.626f),
                                false, false);


                            //position
                            while (containerProp1 == null || containerProp2 == null || containerProp3 == null)
                            {
                                // Waits until all three containers exist, since their rotations,
                                // freezing and the lock positions below read from them.
                                Script.Wait(50);
                            }

                            // Rotation is applied after spawning because CreateProp here takes
                            // only a position. Freezing afterwards keeps each container fixed at
                            // that heading.
                            containerProp1.Rotation = new Vector3(0f, 0f, 58.868f);
                            containerProp2.Rotation = new Vector3(0f, 0f, -124.633f);
                            containerProp3.Rotation = new Vector3(0f, 0f, -90.108f);
                            containerProp1.IsPositionFrozen = true;
                            containerProp2.IsPositionFrozen = true;
                            containerProp3.IsPositionFrozen = true;




                            Model block = new Model("tr_prop_tr_lock_01a");
                            block.Request(10000);
                            // The locks spawn only if their model loads, and the tables and loot
                            // further down are nested inside this check, so a failure here leaves
                            // those null too.
                            if (block.IsValid && block.IsInCdImage)
                            {
                                while (!block.IsLoaded)
                                {
                                    Script.Wait(50);
                                }

                                // Each lock is spawned at its container's current position. That
                                // is why the containers must already exist and be placed before
                                // this step.
                                block1 = World.CreateProp(
                                    block,
                                    containerProp1.Position,
                                    false, false);
                                block2 = World.CreateProp(
                                    block,
                                    containerProp2.Position,
                                    false, false);
                                block3 = World.CreateProp(
                                    block,
                                    containerProp3.Position,
                                    false, false);

                                Model tableHash = new Model("bkr_prop_weed_table_01b");
                                tableHash.Request(10000);
                                // Tables spawn only when their model loads. The loot stacks are
                                // nested inside, so they depend on this check too.
                                if (tableHash.IsValid && tableHash.IsInCdImage)
                                {
                                    while (!tableHash.IsLoaded)
                                    {
                                        Script.Wait(50);
                                    }

                                    // The final true asks for ground placement, unlike the other
                                    // props, so each table settles onto whatever surface lies
                                    // under the given point.
                                    table1 = World.CreateProp(
                                            tableHash,
                                            new Vector3(-91.70966f, 6805.288f, 1.146807f),
                                            false, true);

                                    table2 = World.CreateProp(
                                            tableHash,
                                            new Vector3(-68.95666f, 6823.246f, 0.8158066f),
                                            false, true);
                                    table3 = World.CreateProp(
                                            tableHash,
                                            new Vector3(-92.81804f, 6784.216f, 0.7488066f),
                                            false, true);

                                    //position
                                    while (table1 == null || table2 == null || table3 == null)
                                    {
                                        // Waits for all three tables before setting their
                                        // headings.
                                        Script.Wait(50);
                                    }

                                    // Each table's heading is within a tenth of a degree of its
                                    // loot stack's heading below, so the stacks line up with the
                                    // table tops.
                                    table1.Heading = 235.7588f;
                                    table2.Heading = 268.6744f;
                                    table3.Heading = 58.54572f;

                                    //gold
                                    Model goldHash = new Model("h4_prop_h4_gold_stack_01a");
                                    //weed
                                    Model weedHash = new Model("h4_prop_h4_weed_stack_01a");
                                    //coke
                                    Model cokeHash = new Model("h4_prop_h4_coke_stack_01a");

                                    // All three loot models are requested together. Spawning only
                                    // goes ahead when every one of them is valid, so a single
                                    // failure leaves all three stacks unspawned.
                                    goldHash.Request(10000);
                                    weedHash.Request(10000);
                                    cokeHash.Request(10000);

                                    if (goldHash.IsValid && weedHash.IsValid && cokeHash.IsValid &&
                                   goldHash.IsInCdImage && weedHash.IsInCdImage && cokeHash.IsInCdImage)
                                    {
                                        // Polls every 50 ms until all three loot models are loaded
                                        // before any stack is created.
                                        while (!goldHash.IsLoaded || !weedHash.IsLoaded || !cokeHash.IsLoaded)
                                        {
                                            Script.Wait(50);
                                        }

                                        // Each stack is placed 0.842 above its table's given
                                        // height. For example, gold is at 1.989192 against
                                        // table1's 1.146807, and weed and coke keep the same
                                        // offset over table2 and table3.
                                        gold = World.CreateProp(
                                            goldHash,
                                            new Vector3(-91.923710f, 6805.38300f, 1.989192f),
                                            false, false);
                                        weed = World.CreateProp(
                                            weedHash,
                                            new Vector3(-69.176260f, 6823.26800f, 1.658192f),
                                            false, false);
                                        coke = World.CreateProp(
                                            cokeHash,
                                            new Vector3(-92.676570f, 6784.00800f, 1.591192f),
                                            false, false);
                                        //position
                                        while (gold == null || weed == null || coke == null)
                                        {
                                            // Waits for all three stacks before setting their
                                            // headings.
                                            Script.Wait(50);
                                        }

                                        gold.Heading = 235.6938f;
                                        weed.Heading = 268.6093f;
                                        coke.Heading = 58.30831f;
                                    }
                                }
                            }
                        }
                        // Moves on to the start prompt whatever the load checks above decided, so
                        // later cases may meet null containers or loot.
                        modIndex = 5;
                        break;
                    // Waits on the player. The prompt is shown only within 110 units of the start
                    // blip, and pressing the context control there starts the heist.
                    case 5:
                        if (plrChar.Position.DistanceTo(modBlip.Position) < 110)
                        {
                            // Help text must be requested every frame to stay on screen, which
                            // this case does on each tick the player is in range.
                            GTA.UI.Screen.ShowHelpTextThisFrame("Press ~INPUT_CONTEXT~ to start the ~b~Heist");
                            // IsControlJustPressed is true only on the frame the press happens, so
                            // holding the key starts the heist once.
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                // Wakes every guard and makes them tougher at the moment the heist
                                // starts. Null entries are skipped.
                                foreach (Ped guard in pList)
                                {
                                    if (guard != null)
                                    {
                                        // Clearing BlockPermanentEvents lets guards react to the
                                        // player again. With the hate relationship set in case 7,
                                        // they then attack.
                                        guard.BlockPermanentEvents = false;
                                        // Adds to the current values rather than replacing them.
                                        // An unhurt guard goes from 100 to 400 health, and armour
                                        // rises by 300 from whatever it had.
                                        guard.Health = guard.Health + 300;
                                        guard.Armor = guard.Armor + 300;
                                    }
                                }
                                // Moves to the briefing on the next tick.
                                modIndex = 7;
                            }
                        }
                        break;
                    // One-tick briefing. It arms the death watch, marks guards and containers on
                    // the map, resets the loot counter and turns the guards hostile, then hands
                    // over to the looting step.
                    case 7:
                        dc = true;
                        // Adds a small red guard blip to each guard that lacks one. Case 10 later
                        // removes the blips of dead guards.
                        addblipToPedList(pList, (BlipSprite)270, "Guard");
                        // Starts the spoken line. The sound plays while the subtitles below are
                        // shown.
                        PlaySingle("scripts/Drug Trafficking Base Heist/lester-crest-So__Your_goal_for_th.wav");
                        GTA.UI.Screen.ShowSubtitle("So! Your goal for that mission is to find and loot all 3 containers.", 3300);
                        // Blocks this script for the subtitle's 3300 ms. The two waits together
                        // hold every tick of the script, including the death check, for 7000 ms.
                        Script.Wait(3300);
                        GTA.UI.Screen.ShowSubtitle(" Inside those containers, there are coke weed and gold. Make sure to take everything!.", 3700);
                        Script.Wait(3700);
                        // The take bar appears only after the briefing has finished.
                        draw = true;
                        // These container blips mark loot still to be taken. Case 10 deletes each
                        // one as its loot finishes, and that deletion stops the loot's value from
                        // being added twice.
                        containerProp1.AddBlip();
                        containerProp2.AddBlip();
                        containerProp3.AddBlip();
                        // Waits until all three blips exist before styling them.
                        while (containerProp1.AttachedBlip == null || containerProp2.AttachedBlip == null || containerProp3.AttachedBlip == null)
                        {
                            Script.Wait(50);
                        }
                        containerProp1.AttachedBlip.Sprite = (BlipSprite)478;
                        containerProp1.AttachedBlip.Color = BlipColor.Blue;
                        containerProp1.AttachedBlip.Name = "Container Loot";
                        containerProp2.AttachedBlip.Sprite = (BlipSprite)478;
                        containerProp2.AttachedBlip.Color = BlipColor.Blue;
                        containerProp2.AttachedBlip.Name = "Container Loot";
                        containerProp3.AttachedBlip.Sprite = (BlipSprite)478;
                        containerProp3.AttachedBlip.Color = BlipColor.Blue;
                        containerProp3.AttachedBlip.Name = "Container Loot";
                        // Resets the shared count of finished loots so the subtitle in case 10
                        // starts at "Steal all 3 Loots".
                        YatchRobbery.allgrabs.AnimsFinishInt = 0;
                        // Sets the guards' group to hate the player's group. Combined with the
                        // events unblocked in case 5, this makes the guards attack.
                        rsg.SetRelationshipBetweenGroups(plrChar.RelationshipGroup, Relationship.Hate);
                        // Moves to the looting step on the next tick.
                        modIndex = 10;

                        break;
                    // Runs every tick until all three loot flags are set. It drives the container
                    // handlers, updates the subtitle, clears the blips of dead guards, and banks
                    // each loot's value once.
                    case 10:
                        // Polls until all containers and locks exist, because the handler calls
                        // below use them.
                        while (containerProp1 == null || containerProp2 == null || containerProp3 == null || block1 == null || block2 == null || block3 == null)
                        {
                            Script.Wait(50);
                        }

                        // Each handler gets the same container and lock on every tick of this
                        // case. The numbered method names keep the three containers apart.
                        ch1.Containerdrill1(containerProp1, block1);
                        ch2.Containerdrill2(containerProp2, block2);
                        ch3.Containerdrill3(containerProp3, block3);

                        // Remaining count is 3 minus the finished count. After one loot the
                        // subtitle reads "Steal all 2 Loots", and after two it drops to 1, where
                        // the line below replaces it that same tick.
                        GTA.UI.Screen.ShowSubtitle("Steal all " + (3 - YatchRobbery.allgrabs.AnimsFinishInt) + " Loots"
                        , 2500);
                        if (3 - YatchRobbery.allgrabs.AnimsFinishInt == 1)
                        {
                            GTA.UI.Screen.ShowSubtitle("Steal the Last Loot", 2500);
                        }
                        // Removes the map blip of each dead guard. Living guards, and dead ones
                        // already cleared, fall through to the else and are left alone.
                        foreach (Ped pedDeath in pList)
                        {
                            if (pedDeath != null && pedDeath.IsDead && pedDeath.AttachedBlip != null)
                            {
                                pedDeath.AttachedBlip.Delete();
                            }
                            else
                            {
                                continue;
                            }
                        }
                        // All three flags must equal exactly 1. modIndex changes here, but the
                        // blocks below still run in this same tick, so the loot finished last is
                        // still counted before case 20 starts.
                        if (YatchRobbery.allgrabs.cokefinishint == 1 && YatchRobbery.allgrabs.weedfinishint == 1 && YatchRobbery.allgrabs.goldfinishint == 1)
                        {

                            // Moves to the getaway step from the next tick onward.
                            modIndex = 20;

                        }
                        // The pairings here are coke with containerProp1, gold with containerProp2
                        // and weed with containerProp3, the containers each stack lies by. Changing
                        // the container order means changing these pairings too.
                        if (YatchRobbery.allgrabs.cokefinishint == 1)
                        {
                            // The blip check is what limits each loot to a single addition.
                            // Deleting the blip makes it read null on later ticks, so the value is
                            // added only once.
                            if (containerProp1.AttachedBlip != null)
                            {
                                containerProp1.AttachedBlip.Delete();
                                // Adds the coke value once. With the default of 150000, a take of
                                // 350000 after gold alone becomes 500000.
                                take = take + cokeTake;
                            }
                        }
                        // Weed is banked against containerProp3's blip, the container it sits by.
                        if (YatchRobbery.allgrabs.weedfinishint == 1)
                        {
                            if (containerProp3.AttachedBlip != null)
                            {
                                containerProp3.AttachedBlip.Delete();
                                take = take + weedTake;
                            }
                        }
                        // Gold is banked against containerProp2's blip and adds goldTake, 350000
                        // by default.
                        if (YatchRobbery.allgrabs.goldfinishint == 1)
                        {
                            if (containerProp2.AttachedBlip != null)
                            {
                                containerProp2.AttachedBlip.Delete();
                                take = take + goldTake;
                            }
                        }
                        break;
                    // Getaway step. A wanted level must be cleared first, then the player must be
                    // more than 200 units from the start blip before the take is paid.
                    case 20:
                        // While any wanted level remains, the distance check is not made, so
                        // moving away alone does not finish the heist.
                        if (Game.Player.WantedLevel > 0)
                        {
                            GTA.UI.Screen.ShowSubtitle("Lose the Cops", 2500);
                        }
                        else
                        {
                            // The distance is measured from the same start blip as the 110-unit
                            // prompt range in case 5. Payment waits until the player is farther
                            // than 200 units away.
                            if (plrChar.Position.DistanceTo(modBlip.Position) > 200)
                            {
                                PlaySingle("scripts/Drug Trafficking Base Heist/lester-crest-Good_job_you_did_the.wav");
                                // Adds the banked take to the player's current money. With the
                                // default values and all three loots, that is 650000.
                                Game.Player.Money = Game.Player.Money + (take);

                                // Ends the state machine. Only the loot stacks and the start blip
                                // are removed here; the containers, tables, locks, guards,
                                // vehicles and scenery stay until onShutDown.
                                modIndex = -1;
                                modActive = false;

                                weed?.Delete();
                                gold?.Delete();
                                coke?.Delete();
                                modBlip?.Delete();
                                draw = false;
                                // Resets the bag slot on the current character and clears the
                                // death watch, so a later death no longer shows the notification.
                                DelDuffel();
                                dc = false;
                            }
                            else
                            {
                                GTA.UI.Screen.ShowSubtitle("Leave the Area", 2500);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Puts a bag on the current character by setting one clothing component. Franklin, Michael
        /// and Trevor use slot 9 with drawable 1, and the two freemode models use slot 5 with
        /// drawable 45. Any other model is left unchanged. DelDuffel undoes it using the same
        /// slots.
        /// </summary>
        private void AddDuffel()
        {
            // Reads Game.Player.Character on each check, so it acts on whoever is the player at
            // the time of the call, not on plrChar.
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Ped in0 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in0, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Ped in1 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in1, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Ped in2 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in2, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Ped in3 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in3, 5, 45, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Ped in4 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in4, 5, 45, 0, 2);
            }
        }

        /// <summary>
        /// Clears the bag component that AddDuffel sets, putting drawable 0 in slot 9 for the three
        /// story characters and in slot 5 for the two freemode models. Other models are not
        /// touched, so calling it on any character is harmless.
        /// </summary>
        private void DelDuffel()
        {
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Ped in0 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in0, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Ped in1 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in1, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Ped in2 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in2, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Ped in3 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in3, 5, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Ped in4 = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, in4, 5, 0, 0, 2);
            }
        }
        /// <summary>
        /// Plays a .wav from a path relative to the game's working folder. SoundPlayer.Play loads
        /// and plays on another thread, so the script keeps running while the sound is heard.
        /// </summary>
        private static void PlaySingle(string sound)
        {
            SoundPlayer soundPlayer = new SoundPlayer();
            soundPlayer.SoundLocation = sound;
            soundPlayer.Play();
        }
        /// <summary>
        /// Adds a blip with the given sprite, half scale, red colour and name to each ped in the
        /// list that exists and has none yet. Because it skips peds that already have a blip, a
        /// second call adds no duplicates.
        /// </summary>
        private void addblipToPedList(List<Ped> pedList, BlipSprite blipsprite, string blipName)
        {
            foreach (Ped peds in pedList)
            {
                if (peds.AttachedBlip == null && peds.Exists() && peds != null)
                {
                    //add blip
                    peds.AddBlip();
                    peds.AttachedBlip.Sprite = blipsprite;
                    peds.AttachedBlip.Scale = 0.5f;
                    peds.AttachedBlip.Color = BlipColor.Red;
                    peds.AttachedBlip.Name = blipName;
                }
            }
        }

        /// <summary>
        /// Hooked in the constructor but empty, so key presses have no effect on the heist. The
        /// start prompt is read through the game's context control in case 5 instead.
        /// </summary>
        private void onKeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Draws a textured rectangle for one frame. It has to be called every frame, which onTick
        /// does while draw is true.
        /// </summary>
        private void drawSprite(string textureDict, string textureName, float screenX, float screenY, float width, float height)
        {

            // Requesting every frame is harmless once the dictionary is resident. The check below
            // keeps the sprite from drawing until it has loaded, so the bar may be missing for the
            // first few frames.
            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, new InputArgument[]
            {
                textureDict,
                0
            });
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, new InputArgument[]
            {
                textureDict
            }))
            {
                // Draws the sprite centred at screen fractions (screenX, screenY) with the given
                // width and height, rotation 0, and white tint at alpha 200, so the background is
                // slightly see-through.
                Function.Call(Hash.DRAW_SPRITE, new InputArgument[]
                {
                    textureDict,
                    textureName,
                    screenX,
                    screenY,
                    width,
                    height,
                    0,
                    255,
                    255,
                    255,
                    200,
                    0
                });
            }

        }
        /// <summary>
        /// Draws literal text for one frame. The "STRING" entry with a player-name substring
        /// component shows the given text as is, with the colour and scale applied before the draw
        /// call.
        /// </summary>
        private void drawText(string text, float x, float y, float scale, int r, int g, int b)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, new InputArgument[]
            {
                "STRING"
            });
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, new InputArgument[]
            {
                text
            });
            // Colour and scale must be set between the begin and end calls to apply to this piece
            // of text.
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            // Only the second scale value controls the text's size. The TAKE label passes 0.35 and
            // the number passes 0.48.
            Function.Call(Hash.SET_TEXT_SCALE, 0f, scale);
            // Ends the command and draws the text at (x, y) in screen fractions.
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, new InputArgument[]
            {
                x,
                y,
                0.1
            });
        }
        /// <summary>
        /// Draws a money amount for one frame through the "ESDOLLA" text entry. The value is passed
        /// twice, first as a plain integer component and then as a formatted integer component,
        /// with the same colour and scale handling as drawText.
        /// </summary>
        private void drawNumber(int money, float x, float y, float scale, int r, int g, int b)
        {
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, new InputArgument[]
            {
                "ESDOLLA"
            });
            Function.Call(Hash.ADD_TEXT_COMPONENT_INTEGER, new InputArgument[]
            {
                money
            });
            Function.Call(Hash.ADD_TEXT_COMPONENT_FORMATTED_INTEGER, new InputArgument[]
            {
                money,
                1
            });
            Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
            Function.Call(Hash.SET_TEXT_SCALE, 0f, scale);
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, new InputArgument[]
            {
                x,
                y,
                0.1
            });
        }
        /// <summary>
        /// Removes everything the script spawned when it is aborted. Every step uses ?. or a null
        /// check, because the load checks in case 0 may have left any of these references null.
        /// </summary>
        private void onShutDown(object sender, EventArgs e)
        {
            // Clears the bag slot on whoever is the player when the script stops.
            DelDuffel();
            weed?.Delete();
            gold?.Delete();
            coke?.Delete();
            table1?.Delete();
            table2?.Delete();
            table3?.Delete();
            block1?.Delete();
            block2?.Delete();
            block3?.Delete();
            // Container blips are removed while each container reference is still usable, before
            // the containers themselves are deleted.
            containerProp1?.AttachedBlip?.Delete();
            containerProp2?.AttachedBlip?.Delete();
            containerProp3?.AttachedBlip?.Delete();
            containerProp1?.Delete();
            containerProp2?.Delete();
            containerProp3?.Delete();
            modBlip?.Delete();
            // Each list may hold nulls: vehicles whose creation returned nothing, and scenery
            // entries added as null for failed models. Those entries are skipped rather than
            // deleted.
            foreach (Vehicle veh in vList)
            {
                if (veh == null) continue;
                veh.Delete();
            }
            foreach (Ped ped in pList)
            {
                if (ped == null) continue;
                ped.Delete();
            }
            // Deletes scenery props in table order. Null entries from failed model loads are
            // skipped.
            foreach (Prop objct in prList)
            {
                if (objct == null) continue;
                objct.Delete();
            }

        }
    }
}
