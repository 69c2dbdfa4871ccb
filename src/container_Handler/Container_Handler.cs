/*
 * Runs a scripted lock-cutting scene at a shipping container. When the player stands behind a
 * container and presses the context control, the character walks to the animation's start point
 * and takes off the bag. A synchronized scene then plays with bag and angle-grinder props, the
 * lock and the container, with one second of sparks. Containerdrill1, 2 and 3 hold the same state
 * machine (0, 10, 20, 21, 30, then -1), each stepped by its own static switch field. All three
 * write the same instance fields for props, scene ids, the particle handle and the timer. Each
 * call does at most one step, so a caller must call a method every tick with the same container
 * and lock props until its switch reaches -1.
 */
using System;
using System.Threading.Tasks;
using GTA;
using GTA.UI;
using GTA.Math;
using GTA.Native;

namespace container_Handler
{
    /// <summary>
    /// A ScriptHookVDotNet script; Wait calls inside its methods pause this script and let the game
    /// keep running frames.
    /// </summary>
    public class container_Handler : Script
    {

        private bool handlerenabled = false;
        private int handlerenabledint = 0;
        /// <summary>
        /// Read once when the script is constructed; the methods below query Game.Player.Character
        /// again on every use instead of reading this field.
        /// </summary>
        private Ped plrChar = Game.Player.Character;

        
        /// <summary>
        /// Handle returned by START_PARTICLE_FX_LOOPED_ON_ENTITY in state 20 and passed to
        /// STOP_PARTICLE_FX_LOOPED in states 21 and 30.
        /// </summary>
        private int particleeffectint;
        /// <summary>
        /// Deadline in Game.GameTime milliseconds. State 10 sets it to now plus 4000 and state 20
        /// to now plus 1000; states 20 and 21 wait until the clock passes it.
        /// </summary>
        private int particletimer;
        /// <summary>
        /// Scene ids from CREATE_SYNCHRONIZED_SCENE in state 10. State 30 ends when playerScene's
        /// phase passes 0.99, then freezes containerScene.
        /// </summary>
        private int playerScene;
        private int containerScene;

        /// <summary>
        /// Props created in state 0 and animated in state 10. The bag and grinder are deleted in
        /// state 30, while contcoll3 stays as the container's collision. All three Containerdrill
        /// methods write these fields, so a second sequence started before the first ends replaces
        /// the handles the first still uses.
        /// </summary>
        private Prop contcoll3;
        private Prop anglegrindercontanim;
        private Prop bagprop6;

        /// <summary>
        /// One state per Containerdrill method. Because they are static, all instances of this
        /// class share them. Nothing in this class sets them back to 0 after they reach -1, and -1
        /// matches no case, so each sequence runs once per load of the class.
        /// </summary>
        private static int containerswitch3=0;
        private static int containerswitch2 = 0;
        private static int containerswitch1 = 0;

        /// <summary>
        /// Only hooks the tick handler; props and scenes are created on demand inside the
        /// Containerdrill methods.
        /// </summary>
        public container_Handler()
        {

            Tick += onTick;
        }

        /// <summary>
        /// The handler body is empty, so the Containerdrill methods advance only when some other
        /// caller invokes them each tick.
        /// </summary>
        void onTick(object sender, EventArgs e)
        {
                  

        }

        /// <summary>
        /// The help text lasts only the current frame, so state 0 must be reached on every tick
        /// while the player is in range for the prompt to stay visible.
        /// </summary>
        private void DisplayHelpTextThisFrame(string text)
        {
            GTA.UI.Screen.ShowHelpTextThisFrame(text);
        }

        /// <summary>
        /// Hides the bag drawable on the player before the scene, so it does not double up with the
        /// bag prop animated in state 10. Any model not matched below is left unchanged.
        /// </summary>
        public void DelDuffel()
        {
            // Franklin, Michael and Trevor all set component 9 to drawable 0, texture 0, palette
            // 2.
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 0, 0, 2);
            }

            // Both freemode models use component 5 instead, set to drawable 0.
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 0, 0, 2);
            }
        }

        /// <summary>
        /// Restores the bag drawable after the scene, undoing DelDuffel with the same model checks.
        /// Other models are untouched.
        /// </summary>
        private void AddDuffel()
        {
            // The three story characters get drawable 1 in component 9.
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 2);
            }

            // Freemode models get drawable 45 in component 5, the slot DelDuffel cleared.
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 45, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, 45, 0, 2);
            }
        }

        /// <summary>
        /// Steps the lock-cutting sequence for one container using containerswitch3. It is unsafe
        /// because OPEN_SEQUENCE_TASK and CLEAR_SEQUENCE_TASK take the address of a local int.
        /// container and contlock must be the same props on every call until the switch reaches -1,
        /// since later states animate and modify them.
        /// </summary>
        public unsafe void Containerdrill3(Prop container, Prop contlock)
        {
            // States: 0 waits for the prompt and key press, 10 builds the scenes, 20 starts sparks
            // after 4 s, 21 stops them after 1 s, and 30 waits for the scene to finish, then
            // cleans up.
            switch (containerswitch3)
            {
                case 0:
                    // The target point is 1.3 units behind the container along its forward vector.
                    // For a container at (0,0,0) facing +Y, it is (0,-1.3,0); a player at
                    // (0,-2.5,0) is 1.2 away, under 2, so the prompt shows.
                    if (Game.Player.Character.Position.DistanceTo(container.Position - container.ForwardVector * 1.3f) < 2)
                    {
                        DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to break lock");
                        // IsControlJustPressed is true only on the frame of the press, so holding
                        // the key does not restart this block.
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {

                            // Both script audio banks are released and then requested again; the
                            // same four calls repeat before the props and again in state 10.
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);
                            // The position and rotation come from the same clip ("action") and the
                            // same container pose used in case 10. Keep the arguments in step, or
                            // the character walks to a spot the animation does not start from. The
                            // dictionary is loaded first: an unloaded one gives a zero offset.
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                            // Wait(0) yields one frame per check, so this call does not return
                            // until the dictionary is loaded.
                            while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                            {
                                Wait(0);
                            }
                            Vector3 animpos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            Vector3 animrot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            // The sequence id is written through the pointer. Tasks issued with
                            // ped 0 between OPEN and CLOSE are recorded into it rather than given
                            // to a ped.
                            int sequence = 0;
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, (void*)&sequence);
                            // Walks at speed 1 toward the animation's start point, with a 20000 ms
                            // timeout and a 0.1 stopping range, ending at the heading from
                            // animrot.Z.
                            Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, animpos.X, animpos.Y, animpos.Z, 1f, 20000, 0.1f, 512, animrot.Z);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, Game.Player.Character, sequence);
                            // The id is released once the player has been given the sequence; the
                            // player keeps performing it.
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, (void*)&sequence);
                            // This blocks the script for 2 s while the walk runs; state 10 does
                            // not check that the walk reached animpos.
                            Wait(2000);

                            // Called before the bag prop is spawned, so the character is never
                            // shown with both bags.
                            DelDuffel();

                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");

                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                            Model model1 = new Model("hei_p_m_bag_var22_arm_s");
                            // Request waits up to 10000 ms. The IsValid and IsInCdImage check
                            // skips the prop for a model the game does not know, and the loop then
                            // waits in 50 ms steps with no limit.
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Wait(50);
                                // Spawned at the player's position with collision off; the
                                // synchronized scene moves it into place in state 10.
                                bagprop6 = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                // Each of the three successful spawns sets state 10, so one loaded
                                // model is enough to advance. If none loads, the state stays 0 and
                                // the prompt returns.
                                containerswitch3 = 10;
                            }

                            Model model2 = new Model("tr_prop_tr_grinder_01a");
                            // Only a 100 ms request here; the following IsLoaded loop covers any
                            // remaining load time.
                            model2.Request(100);
                            if (model2.IsValid && model2.IsInCdImage)
                            {
                                while (!model2.IsLoaded) Wait(50);
                                anglegrindercontanim = World.CreateProp(model2, Game.Player.Character.Position, false, false);
                                anglegrindercontanim.IsCollisionEnabled = false;
                                containerswitch3 = 10;
                            }
                            Model model3 = new Model("tr_prop_tr_cont_coll_01a");
                            model3.Request(100);
                            if (model3.IsValid && model3.IsInCdImage)
                            {
                                while (!model3.IsLoaded) Wait(50);
                                // The collision prop starts at the container's position with
                                // collision off; state 30 turns its collision on once the
                                // container's own collision is disabled.
                                contcoll3 = World.CreateProp(model3, container.Position, false, false);
                                contcoll3.Rotation = new Vector3(0f, 0f, container.Rotation.X);
                                contcoll3.IsCollisionEnabled = false;
                                containerswitch3 = 10;
                            }
                        }

                    }
                    break;
                // All setup runs in a single call, so the scenes and every entity animation start
                // on the same frame.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    // The dictionary was loaded in state 0; this loop re-checks it, since the
                    // scenes below need the clips resident.
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                    {
                        Wait(0);
                    }
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    // Two scenes are built at the same container pose. The player, bag and grinder
                    // use playerScene, while the lock, collision prop and container use
                    // containerScene. Case 30 waits on playerScene's progress but adjusts
                    // containerScene when it ends.
                    playerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);
                    containerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);

                    // The player joins playerScene with clip "action", blend-in 4 and blend-out
                    // -15; the numeric flag arguments are passed unchanged in all three methods.
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, playerScene, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", 4f, -15f, 3341, 16, 1148846080, 0);
                    // Forces the scene pose onto the player this frame.
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);

                    // The bag and grinder props play on playerScene, so their clips stay locked to
                    // the player's hands.
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, playerScene, "action_bag", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    // The lock plays on containerScene with the container, so freezing that scene
                    // in state 30 leaves the lock in its final pose.
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contlock, containerScene, "action_lock", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, anglegrindercontanim, playerScene, "action_angle_grinder", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contcoll3, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    // Both the visible container and its collision prop play "action_container",
                    // keeping the two shapes aligned as they move.
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, container, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);


                    // With GameTime 50000 here, state 20 starts the sparks on the first tick after
                    // 54000.
                    particletimer = Game.GameTime + 4000;
                    // The particle asset is requested 4 s before use, giving it time to load;
                    // state 20 requests it again before selecting it.
                    Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library                    
                    containerswitch3 = 20;
                    break;
                // Polls once per call; the strict > means the sparks start on the first tick after
                // the deadline, not exactly on it.
                case 20:
                    if (Game.GameTime > particletimer)
                    {
                        Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library
                        Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_tn_tr");
                        // USE_PARTICLE_FX_ASSET above selects the asset for this call only. The
                        // looped effect is attached 0.25 units along the grinder's Y axis at scale
                        // 1 and follows the prop as it animates.
                        particleeffectint = Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, "scr_tn_tr_angle_grinder_sparks", anglegrindercontanim, 0f, 0.25f, 0f, 0f, 0f, 0f, 1f, false, false, false, 1065353216, 1065353216, 1065353216, 1);
                        // Sparks last about 1000 ms: started at 54016, they stop on the first tick
                        // after 55016.
                        particletimer = Game.GameTime + 1000;
                        containerswitch3 = 21;
                    }
                    break;
                case 21:
                    if (Game.GameTime > particletimer)
                    {
                        // The loop stops here; state 30 then waits for the animation to finish
                        // without particles.
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        containerswitch3 = 30;
                    }
                    break;
                case 30:

                    // Scene phase runs from 0 to 1, so this fires in the last 1 percent of the
                    // player's clip, before the scene ends and releases the player.
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, playerScene) > 0.99f)
                    {

                        // Puts the bag drawable back now that the bag prop is about to be deleted.
                        AddDuffel();
                        containerswitch3 = -1;
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        // Rate 0 pauses containerScene in its last pose, holding the lock and
                        // container where the animation left them.
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, containerScene, 0f);
                        // The bag and grinder exist only for the scene; deleting them here leaves
                        // only contcoll3 among the three spawned props.
                        bagprop6.Delete();
                        anglegrindercontanim.Delete();
                        // The container is unfrozen with collision off while contcoll3 takes over
                        // collision at the same pose.
                        container.IsPositionFrozen = false;
                        container.IsCollisionEnabled = false;
                        contcoll3.IsCollisionEnabled = true;
                        // Releases the player from the synchronized scene task so normal control
                        // returns.
                        Game.Player.Character.Task.ClearAll();
                        containerswitch3 = -1;

                    }
                    break;
            }
        }

        /// <summary>
        /// Same sequence as Containerdrill3, driven by containerswitch2. It writes the same bag,
        /// grinder, collision, scene, timer and particle fields, so its handles replace those of
        /// any other sequence still running.
        /// </summary>
        public unsafe void Containerdrill2(Prop container, Prop contlock)
        {
            switch (containerswitch2)
            {
                case 0:
                    // Prompt point 1.3 units behind the container, radius 2.
                    if (Game.Player.Character.Position.DistanceTo(container.Position - container.ForwardVector * 1.3f) < 2)
                    {
                        DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to break lock");
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {

                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);
                            // Load the clip dictionary before reading the start offsets from it.
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                            while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                            {
                                Wait(0);
                            }
                            Vector3 animpos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            Vector3 animrot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            int sequence = 0;
                            // Records the walk into a sequence via the local's address, hands it
                            // to the player, then frees the id.
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, (void*)&sequence);
                            Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, animpos.X, animpos.Y, animpos.Z, 1f, 20000, 0.1f, 512, animrot.Z);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, Game.Player.Character, sequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, (void*)&sequence);
                            // Blocks 2 s for the walk before the bag is hidden.
                            Wait(2000);

                            DelDuffel();

                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");

                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                            Model model1 = new Model("hei_p_m_bag_var22_arm_s");
                            // Same model checks as in Containerdrill3: a 10 s request for the bag,
                            // then 100 ms for the other two, then an unbounded wait in 50 ms steps
                            // until loaded.
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Wait(50);
                                bagprop6 = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                // Any one spawned prop moves the state to 10; if none loads, the
                                // state stays 0.
                                containerswitch2 = 10;
                            }

                            Model model2 = new Model("tr_prop_tr_grinder_01a");
                            model2.Request(100);
                            if (model2.IsValid && model2.IsInCdImage)
                            {
                                while (!model2.IsLoaded) Wait(50);
                                anglegrindercontanim = World.CreateProp(model2, Game.Player.Character.Position, false, false);
                                anglegrindercontanim.IsCollisionEnabled = false;
                                containerswitch2 = 10;
                            }
                            Model model3 = new Model("tr_prop_tr_cont_coll_01a");
                            model3.Request(100);
                            if (model3.IsValid && model3.IsInCdImage)
                            {
                                while (!model3.IsLoaded) Wait(50);
                                contcoll3 = World.CreateProp(model3, container.Position, false, false);
                                // Collision stays off until state 30 swaps it with the
                                // container's.
                                contcoll3.Rotation = new Vector3(0f, 0f, container.Rotation.X);
                                contcoll3.IsCollisionEnabled = false;
                                containerswitch2 = 10;
                            }
                        }

                    }
                    break;
                // One call builds both scenes and starts all entity clips on the same frame.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                    {
                        Wait(0);
                    }
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    playerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);
                    containerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);

                    // Player and bag and grinder follow playerScene; lock, collision prop and
                    // container follow containerScene.
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, playerScene, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, playerScene, "action_bag", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contlock, containerScene, "action_lock", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, anglegrindercontanim, playerScene, "action_angle_grinder", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contcoll3, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, container, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);


                    // Sparks begin on the first tick more than 4000 ms from now.
                    particletimer = Game.GameTime + 4000;
                    Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library                   
                    containerswitch2 = 20;
                    break;
                case 20:
                    if (Game.GameTime > particletimer)
                    {
                        Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library
                        Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_tn_tr");

                        // Loops sparks on the grinder 0.25 units along its Y axis and keeps the
                        // handle for the stop calls.
                        particleeffectint = Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, "scr_tn_tr_angle_grinder_sparks", anglegrindercontanim, 0f, 0.25f, 0f, 0f, 0f, 0f, 1f, false, false, false, 1065353216, 1065353216, 1065353216, 1);
                        // Sparks run for about 1000 ms before state 21 stops them.
                        particletimer = Game.GameTime + 1000;
                        containerswitch2 = 21;
                    }
                    break;
                case 21:
                    if (Game.GameTime > particletimer)
                    {
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        containerswitch2 = 30;
                    }
                    break;
                case 30:

                    // Finishes once the player's clip passes 99 percent.
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, playerScene) > 0.99f)
                    {

                        AddDuffel();
                        containerswitch2 = -1;
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        // Freezes the container scene in its last pose, then deletes the temporary
                        // props and swaps collision onto contcoll3.
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, containerScene, 0f);
                        bagprop6.Delete();
                        anglegrindercontanim.Delete();
                        container.IsPositionFrozen = false;
                        container.IsCollisionEnabled = false;
                        contcoll3.IsCollisionEnabled = true;
                        // Returns control to the player.
                        Game.Player.Character.Task.ClearAll();
                        containerswitch2 = -1;

                    }
                    break;
            }
        }

        /// <summary>
        /// Same sequence again, driven by containerswitch1, with the same shared instance fields as
        /// the other two methods.
        /// </summary>
        public unsafe void Containerdrill1(Prop container, Prop contlock)
        {
            switch (containerswitch1)
            {
                case 0:
                    // Prompt shows within 2 units of the point 1.3 units behind the container.
                    if (Game.Player.Character.Position.DistanceTo(container.Position - container.ForwardVector * 1.3f) < 2)
                    {
                        DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to break lock");
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {

                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                            while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                            {
                                Wait(0);
                            }
                            // Start position and heading for the walk, computed from clip "action"
                            // at the container's pose.
                            Vector3 animpos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            Vector3 animrot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 0f, 2);
                            int sequence = 0;
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, (void*)&sequence);
                            Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, animpos.X, animpos.Y, animpos.Z, 1f, 20000, 0.1f, 512, animrot.Z);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, Game.Player.Character, sequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, (void*)&sequence);
                            // Waits 2 s for the walk before hiding the bag and spawning props.
                            Wait(2000);

                            DelDuffel();

                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");

                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                            Model model1 = new Model("hei_p_m_bag_var22_arm_s");
                            model1.Request(10000);
                            // An unknown model skips its prop; a known one is waited on until
                            // loaded.
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Wait(50);
                                bagprop6 = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                containerswitch1 = 10;
                            }

                            Model model2 = new Model("tr_prop_tr_grinder_01a");
                            model2.Request(100);
                            if (model2.IsValid && model2.IsInCdImage)
                            {
                                while (!model2.IsLoaded) Wait(50);
                                anglegrindercontanim = World.CreateProp(model2, Game.Player.Character.Position, false, false);
                                anglegrindercontanim.IsCollisionEnabled = false;
                                containerswitch1 = 10;
                            }
                            Model model3 = new Model("tr_prop_tr_cont_coll_01a");
                            model3.Request(100);
                            if (model3.IsValid && model3.IsInCdImage)
                            {
                                while (!model3.IsLoaded) Wait(50);
                                contcoll3 = World.CreateProp(model3, container.Position, false, false);
                                contcoll3.Rotation = new Vector3(0f, 0f, container.Rotation.X);
                                contcoll3.IsCollisionEnabled = false;
                                // Reaching state 10 needs only one of the three props to spawn.
                                containerswitch1 = 10;
                            }
                        }

                    }
                    break;
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                    {
                        Wait(0);
                    }
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                    // Both scenes are anchored at the container's position and yaw, matching the
                    // offsets used for the walk in state 0.
                    playerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);
                    containerScene = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, container.Position.X, container.Position.Y, container.Position.Z, 0f, 0f, container.Rotation.Z, 2);

                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, playerScene, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, playerScene, "action_bag", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contlock, containerScene, "action_lock", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, anglegrindercontanim, playerScene, "action_angle_grinder", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, contcoll3, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, container, containerScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);


                    // Sets the 4 s delay before sparks and starts loading the particle asset.
                    particletimer = Game.GameTime + 4000;
                    Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library
                    containerswitch1 = 20;
                    break;
                case 20:
                    if (Game.GameTime > particletimer)
                    {
                        Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr"); //Load FX Library
                        Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_tn_tr");
                        // Starts the looped sparks on the grinder and stores the handle for the
                        // stop in state 21.
                        particleeffectint = Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, "scr_tn_tr_angle_grinder_sparks", anglegrindercontanim, 0f, 0.25f, 0f, 0f, 0f, 0f, 1f, false, false, false, 1065353216, 1065353216, 1065353216, 1);
                        particletimer = Game.GameTime + 1000;
                        containerswitch1 = 21;
                    }
                    break;
                case 21:
                    if (Game.GameTime > particletimer)
                    {
                        // Stops the sparks once the 1 s window has passed.
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        containerswitch1 = 30;
                    }
                    break;
                case 30:

                    // Cleanup waits for the player's clip phase to pass 0.99.
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, playerScene) > 0.99f)
                    {

                        AddDuffel();
                        containerswitch1 = -1;
                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, particleeffectint);
                        // Holds the lock and container in their final pose by pausing
                        // containerScene.
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, containerScene, 0f);
                        bagprop6.Delete();
                        anglegrindercontanim.Delete();
                        container.IsPositionFrozen = false;
                        container.IsCollisionEnabled = false;
                        // The collision prop now blocks movement in place of the container.
                        contcoll3.IsCollisionEnabled = true;
                        Game.Player.Character.Task.ClearAll();
                        // At -1 no case matches, so later calls do nothing.
                        containerswitch1 = -1;

                    }
                    break;
            }
        }
    }
}
