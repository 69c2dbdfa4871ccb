/*
 * Runs a table-grab minigame for stacks of cash, weed, coke and gold, one tick at a time. On every
 * tick, OnTick first updates two watchers that add to Main's take counters each time a hidden cash
 * pile held in the player's hand comes within 0.33 m of the bag prop. It then scans 1.5 m around
 * the player for each stack model and passes any stack it finds to that kind's grab method. Each
 * grab method is a switch on its own step counter: 0 prompts and spawns props, 10 plays the enter
 * scene, 30 starts the grab, 31 sets the grab speed from clicks, 40 plays the exit scene and 50
 * cleans up and returns to 0. The methods share the bag and hand props, the scene handles and the
 * rate through fields, and a grab moves forward only on ticks when its stack is still within the
 * scan radius.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Name;
using System;
using System.Drawing;

namespace YatchRobbery
{
    /// <summary>
    /// Drives the loot-grab sequences, one tick at a time. Cash, weed, coke and gold each have
    /// their own step counter (cashint, weedint, cokeint, goldint). They all share one bag prop,
    /// one hand prop, the two scene handles and the grab speed, so one grab's props and scenes must
    /// be finished before another kind starts.
    /// </summary>
    internal class allgrabs : Script
    {
        /// <summary>
        /// Finish counters, one per loot kind, each raised by one at step 50 of its grab method.
        /// They are static, so other classes can read them without holding this script.
        /// </summary>
        public static int weedfinishint;
        public static int cashfinishint;
        public static int goldfinishint;
        public static int cokefinishint;
        /// <summary>
        /// Gates the stack scan at the end of OnTick; it starts true and nothing in this class
        /// changes it.
        /// </summary>
        private bool indexbool = true;

        /// <summary>
        /// The stack a grab of each kind is working on. The scan stores the stack here, and once
        /// that kind's step counter leaves 0, only a stack with this handle is passed on. The field
        /// is null until the first stack of that kind is seen.
        /// </summary>
        private Prop cashprop;

        private Prop weedprop;

        private Prop cokeprop;

        private Prop goldprop;

        /// <summary>
        /// The bag prop spawned at step 0 of whichever grab is running. It plays the enter, grab
        /// and exit bag clips in the scenes and is deleted at step 50. The hand-to-bag watchers
        /// measure distances to its position.
        /// </summary>
        private Prop bagprop6;

        /// <summary>
        /// A cash pile prop, spawned hidden at step 0 and attached to the player at step 30. The
        /// watchers read its distance to bagprop6 to count each pass of the hand into the bag. It
        /// is deleted at step 50.
        /// </summary>
        private Prop handcashprop;

        /// <summary>
        /// Turns on the hand-to-bag watcher for cash, weed and coke grabs. It is set at step 30 of
        /// those grabs and cleared at step 40.
        /// </summary>
        private bool TimerBar = false;

        /// <summary>
        /// The gold counterpart of TimerBar, set at goldgrab step 30 and cleared at step 40.
        /// </summary>
        private bool TimerBar2 = false;

        /// <summary>
        /// Arms the gold credit check; the TimerBar2 block sets it while the hand pile is away from
        /// the bag and clears it once the pile is near.
        /// </summary>
        private bool LeSecondBool2 = false;

        /// <summary>
        /// Arms the cash, weed and coke credit check. The TimerBar block sets it when the hand pile
        /// is more than 0.33 m from the bag and clears it when the pile is closer than 0.33 m.
        /// </summary>
        private bool LeSecondBool = false;

        /// <summary>
        /// Selects what the scan switch does; only value 0 runs the stack scan, and any other value
        /// skips it. The field is static, so code outside this class can set it.
        /// </summary>
        public static int indexint;

        /// <summary>
        /// State of the credit check: 0 waits for the hand pile to reach the bag, and 10 means this
        /// pass has already been credited.
        /// </summary>
        private int LeSecondInt = 0;

        private int LeSecondInt2 = 0;

        /// <summary>
        /// State of the TimerBar watcher; the grab methods set it to 10 when they turn TimerBar on.
        /// </summary>
        private int TimerBarInt = 0;

        private int TimerBarInt2 = 0;

        /// <summary>
        /// Step counters for the weed, coke, gold and cash grabs. Each uses the values 0, 10, 30,
        /// 31, 40 and 50, and each goes back to 0 when its grab finishes.
        /// </summary>
        private int weedint = 0;

        private int cokeint = 0;

        private int goldint;

        private int cashint = 0;

        private int takeint = 0;

        private int take100int = 0;

        private int totaltake = 0;

        /// <summary>
        /// Scene handle for the enter and grab clips. Steps 10, 30 and 40 overwrite it, and step 31
        /// changes its playback rate.
        /// </summary>
        private int alridex2;

        /// <summary>
        /// Scene handle for the exit clip started at step 40; step 50 waits on its phase.
        /// </summary>
        private int extra;

        /// <summary>
        /// Counts finished grabs of every kind together; each step 50 raises it by one.
        /// </summary>
        public static int AnimsFinishInt;

        /// <summary>
        /// Game time in milliseconds before which the grab speed may not drop. A click, or each
        /// drop, sets it 400 ms ahead.
        /// </summary>
        private int gametimer = 0;

        /// <summary>
        /// Playback rate of the grab scene, kept between 0.5 and 1.2 by step 31. It is shared by
        /// all four kinds and reset to 0.5 when a grab finishes.
        /// </summary>
        private float cashspeed = 0.5f;

        Camera animcam4test;
        Camera animcam3test;

        public allgrabs()
        {
            // Registers OnTick with the script host, so the watchers and the scan run once per
            // game tick for as long as the script is loaded.
            base.Tick += OnTick;
        }

        /// <summary>
        /// Runs four flag-guarded blocks in a fixed order, then the scan. The order matters: a
        /// credit check reads the hand-to-bag distance before its watcher block can disarm it in
        /// the same tick.
        /// </summary>
        public void OnTick(object sender, EventArgs e)

        {
            // Credits at most one pass of the hand into the bag. Example: the hand pile at 0.5 m
            // makes the TimerBar block set LeSecondBool and LeSecondInt to 0. A later tick at 0.2
            // m credits here and moves to step 10, and the TimerBar block then sees 0.2 m and
            // clears LeSecondBool. That swing is credited once.
            if (LeSecondBool)
            {
                switch (LeSecondInt)
                {
                    case 0:
                        // The 0.33 m radius is tested against the bag prop's origin, wherever the
                        // bag scene has moved it.
                        if (handcashprop.Position.DistanceTo(bagprop6.Position) < 0.33f)
                        {
                            // Each pass adds these fixed amounts to Main's counters. For example,
                            // three passes add 225 to takeint, 2331 to take100int and 227331 to
                            // totaltake.
                            Main.takeint += 75;
                            Main.take100int += 777;
                            Main.totaltake += 75777;
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_INCREASE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_COMPLETE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            // The pile is hidden after it is credited, so it reads as dropped into
                            // the bag.
                            handcashprop.IsVisible = false;
                            // Moving to 10 stops further credits until the TimerBar block sees the
                            // hand leave and sets the step back to 0.
                            LeSecondInt = 10;
                        }

                        break;
                    case 10:
                        LeSecondInt = 10;
                        break;
                }
            }

            // Watches the hand pile while a cash, weed or coke grab scene plays, deciding when the
            // credit check above is armed.
            if (TimerBar)
            {
                switch (TimerBarInt)
                {
                    case 0:
                        if (Function.Call<bool>(Hash.HAS_ANIM_EVENT_FIRED, Game.Player.Character, Function.Call<int>(Hash.GET_HASH_KEY, "CASH_APPEAR")))
                        {
                            Function.Call(Hash._REQUEST_AMBIENT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET");
                            Function.Call(Hash.SET_ENTITY_VISIBLE, handcashprop, true, 0);
                        }

                        if (Function.Call<bool>(Hash.HAS_ANIM_EVENT_FIRED, Game.Player.Character, Function.Call<int>(Hash.GET_HASH_KEY, "RELEASE_CASH_DESTROY")))
                        {
                            Main.takeint += 75;
                            Main.take100int += 777;
                            Main.totaltake += 75777;
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_INCREASE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_COMPLETE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            handcashprop.IsVisible = false;
                        }

                        break;
                    // TimerBarInt is 10 from step 30 onward, so this case decides on every tick
                    // whether the credit check is armed.
                    case 10:
                        if (handcashprop.Position.DistanceTo(bagprop6.Position) < 0.33f)
                        {
                            // With the hand pile inside the bag radius, the check is disarmed, so
                            // holding the pile in the bag credits nothing further.
                            LeSecondBool = false;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                        }

                        // With the pile outside the radius, the check is re-armed at step 0, ready
                        // to credit the next entry. A distance of exactly 0.33 m matches neither
                        // test and leaves the flags as they were.
                        if (handcashprop.Position.DistanceTo(bagprop6.Position) > 0.33f)
                        {
                            LeSecondBool = true;
                            LeSecondInt = 0;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                        }

                        break;
                }
            }

            // The gold credit check, working like the LeSecondBool block but with its own flag and
            // step.
            if (LeSecondBool2)
            {
                switch (LeSecondInt2)
                {
                    case 0:
                        if (handcashprop.Position.DistanceTo(bagprop6.Position) < 0.33f)
                        {
                            // A gold pass adds 150 to takeint and 150777 to totaltake instead of
                            // 75 and 75777. Two passes add 300, 1554 and 301554 to the three
                            // counters.
                            Main.takeint += 150;
                            Main.take100int += 777;
                            Main.totaltake += 150777;
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_INCREASE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_COMPLETE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            handcashprop.IsVisible = false;
                            // Step 10 blocks repeat credits until the TimerBar2 block sees the
                            // pile leave the bag radius.
                            LeSecondInt2 = 10;
                        }

                        break;
                    case 10:
                        LeSecondInt2 = 10;
                        break;
                }
            }

            // The gold watcher, turned on by goldgrab step 30 and off by its step 40; it arms and
            // disarms LeSecondBool2 by the same 0.33 m rule.
            if (TimerBar2)
            {
                switch (TimerBarInt2)
                {
                    case 0:
                        if (Function.Call<bool>(Hash.HAS_ANIM_EVENT_FIRED, Game.Player.Character, Function.Call<int>(Hash.GET_HASH_KEY, "CASH_APPEAR")))
                        {
                            Function.Call(Hash._REQUEST_AMBIENT_AUDIO_BANK, "HUD_FRONTEND_CUSTOM_SOUNDSET");
                            Function.Call(Hash.SET_ENTITY_VISIBLE, handcashprop, true, 0);
                        }

                        if (Function.Call<bool>(Hash.HAS_ANIM_EVENT_FIRED, Game.Player.Character, Function.Call<int>(Hash.GET_HASH_KEY, "RELEASE_CASH_DESTROY")))
                        {
                            Main.takeint += 75;
                            Main.take100int += 777;
                            Main.totaltake += 75777;
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_INCREASE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            Function.Call(Hash._PLAY_SOUND_FRONTEND, -1, "REMOTE_PLYR_CASH_COUNTER_COMPLETE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                            handcashprop.IsVisible = false;
                        }

                        break;
                    // Like the TimerBar case 10, a pile farther than 0.33 m re-arms the gold check
                    // and a nearer pile disarms it.
                    case 10:
                        if (handcashprop.Position.DistanceTo(bagprop6.Position) < 0.33f)
                        {
                            LeSecondBool2 = false;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                        }

                        if (handcashprop.Position.DistanceTo(bagprop6.Position) > 0.33f)
                        {
                            LeSecondBool2 = true;
                            LeSecondInt2 = 0;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                        }

                        break;
                }
            }

            // The scan runs only while indexbool is true and indexint is 0.
            if (indexbool)
            {
                // The scan looks for the four kinds in the order cash, weed, coke, gold, and
                // reuses one array variable for all four.
                switch (indexint)
                {
                    // The step counter belongs to the loot kind, not to one prop. Once a grab has
                    // left step 0, only the stack it began on is passed in; another stack of the
                    // same kind in range waits until that grab is over.
                    case 0:
                        {   Prop[] array = World.GetNearbyProps(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z), 1.5f, new Model[1] { new Model("h4_prop_h4_cash_stack_01a") });
                            // GetNearbyProps already limits the result to the cash stack model
                            // within 1.5 m of the player. An empty array skips the loop, so no
                            // marker or prompt is drawn for that kind.
                            if (array.Length != 0)
                            {
                                for (int i = 0; i < array.Length; i++)
                                {
                                    // The && tests cashint == 0 first, so cashprop.Handle is never
                                    // read while cashprop may still be null, before any cash stack
                                    // has been stored.
                                    if (array[i].Model == new Model("h4_prop_h4_cash_stack_01a") && (cashint == 0 || array[i].Handle == cashprop.Handle))
                                    {
                                        // The stack is stored before the call, so the grab method
                                        // and the next scan refer to the same stack.
                                        cashprop = array[i];

                                        // Called on every tick the stack stays in range. Leaving
                                        // the 1.5 m radius halts the grab at its current step
                                        // until the player comes back.
                                        cashgrab(cashprop, "~g~cash");
                                    }
                                }
                            }
                    
                        // Same scan for weed stacks, checked against weedint and weedprop.
                        array = World.GetNearbyProps(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z), 1.5f, new Model[1] { new Model("h4_prop_h4_weed_stack_01a") });
                        if (array.Length != 0)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                // As with cash, a weed grab past step 0 receives only the stack
                                // stored in weedprop.
                                if (array[i].Model == new Model("h4_prop_h4_weed_stack_01a") && (weedint == 0 || array[i].Handle == weedprop.Handle))
                                {
                                    weedprop = array[i];
                                    weedgrab(weedprop, "~g~weed");
                                    }
                            }
                        }
                        
                        // Same scan for coke stacks, checked against cokeint and cokeprop.
                        array = World.GetNearbyProps(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z), 1.5f, new Model[1] { new Model("h4_prop_h4_coke_stack_01a") });
                        if (array.Length != 0)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                // The cokeint == 0 test comes first, so cokeprop is not read
                                // before a coke stack has been stored.
                                if (array[i].Model == new Model("h4_prop_h4_coke_stack_01a") && (cokeint == 0 || array[i].Handle == cokeprop.Handle))
                                {
                                    cokeprop = array[i];
                                    cokegrab(cokeprop, "~g~coke");
                                    }
                            }
                        }

                        // Same scan for gold stacks, checked against goldint and goldprop.
                        array = World.GetNearbyProps(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z), 1.5f, new Model[1] { new Model("h4_prop_h4_gold_stack_01a") });
                        if (array.Length != 0)
                        {
                            for (int i = 0; i < array.Length; i++)
                            {
                                // A gold grab past step 0 follows only the stack stored in
                                // goldprop.
                                if (array[i].Model == new Model("h4_prop_h4_gold_stack_01a") && (goldint == 0 || array[i].Handle == goldprop.Handle))
                                {
                                    goldprop = array[i];
                                    goldgrab(goldprop, "~y~gold");
                                    }
                            }
                        }

                        break;
                        }
                }
            }
        }

        /// <summary>
        /// Puts the duffel clothing component back on the player at the end of a grab; DelDuffel
        /// takes it off at the start.
        /// </summary>
        private void AddDuffel()
        {
            // The Franklin, Michael and Trevor models each get component 9 set to drawable 1 with
            // palette 2.
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 1, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 1, 0, 2);
            }
            // The two freemode models use component 5, drawable 45, instead. A player model
            // outside these five is left unchanged.
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 5, 45, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 5, 45, 0, 2);
            }
        }

        /// <summary>
        /// Undoes AddDuffel by setting the same component back to drawable 0 for each of the five
        /// models, so the worn bag and the bag prop are not shown together.
        /// </summary>
        private void DelDuffel()
        {
            if (Game.Player.Character.Model == PedHash.Franklin)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Michael)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.Trevor)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 9, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeMale01)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 5, 0, 0, 2);
            }
            if (Game.Player.Character.Model == PedHash.FreemodeFemale01)
            {
                Ped character = Game.Player.Character;
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, character, 5, 0, 0, 2);
            }
        }

        /// <summary>
        /// Runs one step of the cash grab per call, keyed on cashint. The stack parameter is named
        /// gold but holds the cash stack. The method is called only from the scan, and only while
        /// the stack is in range.
        /// </summary>
        public unsafe void cashgrab(Prop gold, string type)

        {
            // Steps 0, 10, 30, 31, 40 and 50 advance in that order; any other value of cashint
            // does nothing.
            switch (cashint)
            {
                case 0:
                    // Step 0 draws a 1 m blue cylinder marker on the stack each tick as the grab
                    // cue.
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    // This distance test repeats the scan radius, so the prompt shows whenever the
                    // stack has been found.
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1.5f)
                    {
                        // The animation dictionary is requested each tick the player is in range,
                        // so it can load while the prompt is up.
                        Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_CONTEXT~ to take the " + type));
                        // Only a fresh press of the context key starts the grab; holding the key
                        // down does not repeat it.
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {
                            // These give the position and heading the player must have for the
                            // enter clip to line up with a scene placed at the stack's position
                            // and rotation.
                            var animpos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            var animrot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            int sequence = 0;
                            // The walk goes into an open sequence (ped 0), with a 20000 ms timeout
                            // and a final heading from animrot.Z. The sequence handle is passed by
                            // address when it is opened and cleared, which is why the method is
                            // unsafe.
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, (void*)&sequence);
                            Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, animpos.X, animpos.Y, animpos.Z, 1f, 20000, 0.1f, 512, animrot.Z);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, Game.Player.Character, sequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, (void*)&sequence);
                            // Script.Wait pauses this script for two seconds while the walk task
                            // keeps running in the game, so the props appear after the player has
                            // moved.
                            Script.Wait(2000);
                            // The worn bag is removed before the bag prop is spawned, so the
                            // player never shows two bags.
                            DelDuffel();
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            // Loads the bag model. The loop waits in 50 ms steps until it is
                            // ready, so this tick can block for a while.
                            Model model = new Model("h4_p_h4_m_bag_var22_arm_s");
                            model.Request(10000);
                            if (model.IsValid && model.IsInCdImage)
                            {
                                while (!model.IsLoaded) Script.Wait(50);
                                // The bag is spawned at the player without collision, so it does
                                // not push against the player or the table when the scene moves
                                // it.
                                bagprop6 = World.CreateProp(model, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                // Step 10 is set when either model loads. If neither model is
                                // valid, cashint stays 0 and the prompt shows again.
                                cashint = 10;
                            }
                            // The hand pile uses a cash pile model for every loot kind.
                            Model model1 = new Model("hei_prop_heist_cash_pile");
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Script.Wait(50);
                                handcashprop = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                handcashprop.IsCollisionEnabled = false;
                                // The pile starts hidden; the watchers only hide it, and nothing
                                // in this class shows it again.
                                handcashprop.IsVisible = false;
                                cashint = 10;
                            }
                        }
                    }
                    break;
                // Step 10 runs on the next in-range tick and starts the enter clip straight away,
                // with no key press.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                    // The scene is anchored at the stack's position and rotation, the same anchor
                    // used for the walk target in step 0.
                    alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    // The player runs enter on alridex2 with the bag's enter_bag on the same
                    // scene, keeping the two in sync.
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                    // Playing enter_bag on the same scene handle keeps the bag's clip in step with
                    // the player's enter clip.
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "enter_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);
                    // Step 30 waits for the player to begin grabbing.
                    cashint = 30;
                    break;
                // Step 30 needs the player within 1 m, tighter than the 1.5 m scan, before it
                // offers the grab prompt.
                case 30:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_ATTACK~ to Take Start Grabbing The ~g~") + type);
                        // Starting the grab uses IsControlPressed, so holding Attack through the
                        // enter clip starts it on the first tick the player is in range.
                        if (Game.IsControlPressed(GTA.Control.Attack))
                        {
                            // This arms the hand-to-bag watcher, which counts loot for the rest of
                            // the grab scene.
                            TimerBar = true;
                            TimerBarInt = 10;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                            // The pile is attached to the player at zero offset and rotation, so
                            // it follows that hand through the grab clip and its distance to the
                            // bag changes with the animation.
                            Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, handcashprop, Game.Player.Character, 60309, 0.00f, 0.000f, 0.0000f, 0.0f, 0.0f, 0.0f, false, false, false, false, 0, true);
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            // New scenes replace the handles from step 10; the grab runs on
                            // alridex2.
                            alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            // The player's grab clip, the bag's grab_bag clip and the stack's
                            // grab_cash clip all run on the new alridex2 scene, so the stack is
                            // animated as it is taken.
                            Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "grab", 4f, -15f, 3341, 16, 1148846080, 0);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "grab_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, gold, alridex2, "grab_cash", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEIST3/HEIST_FINALE_STEAL_PAINTINGS", false);
                            // Step 31 drives the speed and watches for the end of the grab clip.
                            cashint = 31;
                        }
                    }
                    break;
                // The player's clicks set the scene rate. For example, starting at 0.5, five
                // clicks less than 400 ms apart raise it to about 1.0. Then each 400 ms with
                // Attack not held lowers it by 0.1, down to 0.5.
                case 31:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Click ~INPUT_ATTACK~ To Grab Faster, Stop Clicking ~INPUT_ATTACK~ To Grab Slower "));
                        // Only the press edge counts, so each click adds 0.1 once.
                        if (Game.IsControlJustPressed(GTA.Control.Attack))
                        {
                            // A click pushes the next allowed drop 400 ms ahead, so clicking
                            // faster than that keeps the rate from falling.
                            gametimer = Game.GameTime + 400;
                            cashspeed += 0.1f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }

                        // Holding Attack down skips the drop, so a held button keeps the rate
                        // where it is without raising it.
                        if (!Game.IsControlPressed(GTA.Control.Attack))
                        {
                            // Because gametimer starts at 0, the first idle tick drops the rate to
                            // 0.4, and the floor below puts it back at 0.5.
                            if (Game.GameTime > gametimer)
                            {
                                cashspeed -= 0.1f;
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                gametimer = Game.GameTime + 400;
                            }
                        }
                        // Caps the rate at 1.2 after the increments above.
                        if (cashspeed > 1.2f)
                        {
                            cashspeed = 1.2f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        // Floors the rate at 0.5. The small float error from repeated ±0.1 steps
                        // is absorbed here.
                        if (cashspeed <= 0.5f)
                        {
                            cashspeed = 0.5f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        // The scene phase runs from 0 to 1, and past 0.99 the grab counts as done.
                        // The check sits inside the 1 m test, so a player standing between 1 and
                        // 1.5 m away keeps the grab at step 31.
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                        {
                            // Step 40 runs on the next in-range tick.
                            cashint = 40;
                        }
                    }
                    break;
                // Step 40 checks the grab scene's phase again before it starts the exit clip.
                case 40:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                    {
                        // A rate of 0 stops the grab scene at its end while the exit scene is set
                        // up.
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, 0.0f);
                        // The stack is hidden here but only deleted at step 50, so it stays
                        // available as the scene anchor below.
                        gold.IsVisible = false;
                        // Clearing both flags stops the watcher, so the exit clip does not credit
                        // more loot.
                        TimerBar = false;
                        LeSecondBool = false;
                        Function.Call(Hash.REQUEST_ANIM_DICT, ("anim@scripted@heist@ig1_table_grab@cash@male@"));
                        alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        // The exit clip runs on the extra scene, not on alridex2, and step 50
                        // reads that scene's phase to know when the player and bag are done.
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, extra, "anim@scripted@heist@ig1_table_grab@cash@male@", "exit", 4f, -15f, 3341, 16, 1148846080, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, extra, "exit_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                        // Step 50 waits for the exit clip to finish.
                        cashint = 50;
                    }
                    break;
                // Step 50 does nothing until the exit scene passes 0.99, then cleans up everything
                // in a single tick.
                case 50:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, extra) > 0.99f)
                    {
                        Screen.ShowSubtitle("ff", 2500);
                        // The worn bag comes back as the bag prop is deleted, so the player keeps
                        // a bag.
                        AddDuffel();
                        bagprop6?.Delete();
                        // AnimsFinishInt counts every finished grab, and cashfinishint counts cash
                        // grabs alone.
                        AnimsFinishInt++;
                        cashfinishint++;
                        // Deleting the stack means the next scan can't find it, so it is not
                        // offered again.
                        gold?.Delete();
                        // Resetting the shared rate makes the next grab, of any kind, start at
                        // 0.5.
                        cashspeed = 0.5f;
                        // The hand pile is deleted here and spawned again at the next step 0, so
                        // each grab has its own.
                        handcashprop.Delete();
                        // Clearing the player's tasks ends the synchronized-scene task, giving
                        // control back to the player.
                        Game.Player.Character.Task.ClearAll();
                        // Step 0 lets the scan start a new cash grab on any cash stack in range.
                        cashint = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the same steps as cashgrab, with the same cash animations, but keyed on weedint and
        /// raising weedfinishint when it finishes. It shares the bag, the hand pile, the scenes,
        /// the rate and the TimerBar watcher with the cash and coke grabs.
        /// </summary>
        public unsafe void weedgrab(Prop gold, string type2)

        {
            // Each in-range tick runs the step weedint names, as in cashgrab.
            switch (weedint)
            {
                case 0:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1.5f)
                    {
                        Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_CONTEXT~ to take the ") + type2);
                        // A fresh press of the context key runs the same walk, wait and prop
                        // spawning as in cashgrab.
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {
                            var animpos2 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            var animrot2 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            int sequence = 0;
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, (void*)&sequence);
                            Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, animpos2.X, animpos2.Y, animpos2.Z, 1f, 20000, 0.1f, 512, animrot2.Z);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, Game.Player.Character, sequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, (void*)&sequence);
                            // The two-second pause blocks the whole script, including the watchers
                            // and the other kinds' scans.
                            Script.Wait(2000);
                            DelDuffel();
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            Model model = new Model("h4_p_h4_m_bag_var22_arm_s");
                            model.Request(10000);
                            if (model.IsValid && model.IsInCdImage)
                            {
                                while (!model.IsLoaded) Script.Wait(50);
                                bagprop6 = World.CreateProp(model, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                weedint = 10;
                            }
                            Model model1 = new Model("hei_prop_heist_cash_pile");
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Script.Wait(50);
                                handcashprop = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                handcashprop.IsCollisionEnabled = false;
                                handcashprop.IsVisible = false;
                                // As in cashgrab, step 10 follows if either model loads; if
                                // neither loads, the prompt stays.
                                weedint = 10;
                            }
                        }
                    }
                    break;
                case 1:
                    Vector3 vector3 = Function.Call<Vector3>(Hash.GET_OFFSET_FROM_ENTITY_IN_WORLD_COORDS, Game.Player.Character, 0.6f, 0f, 0.8f);
                    Vector3 vector32 = Function.Call<Vector3>(Hash.GET_OFFSET_FROM_ENTITY_IN_WORLD_COORDS, Game.Player.Character, 0f, 0f, 1.3f);
                    while (animcam4test == null)
                    {
                        animcam4test = Function.Call<Camera>(Hash.CREATE_CAM, "DEFAULT_SPLINE_CAMERA", 0);
                        Wait(0);
                    }
                    while (animcam3test == null)
                    {
                        animcam3test = Function.Call<Camera>(Hash.CREATE_CAM, "DEFAULT_SPLINE_CAMERA", 0);
                        Wait(0);
                    }
                    animcam3test = World.CreateCamera(vector3, new Vector3(0f, 0f, 127.8434f), 50f);
                    animcam3test.PointAt(gold);
                    animcam4test = World.CreateCamera(vector32, new Vector3(0f, 0f, 127.8434f), 50f);
                    animcam4test.PointAt(gold);
                    Function.Call(Hash.SHAKE_CAM, animcam3test, "DRUNK_SHAKE", 0.5f);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, true, false, 2000, true, 0, 0);
                    World.RenderingCamera = animcam4test;
                    World.RenderingCamera = animcam3test;
                    animcam4test.FarDepthOfField = 100f;
                    animcam3test.FarDepthOfField = 100f;
                    animcam4test.NearDepthOfField = 100f;
                    animcam3test.NearDepthOfField = 100f;
                    animcam4test.DepthOfFieldStrength = 100f;
                    animcam3test.DepthOfFieldStrength = 100f;
                    cashint = 2;
                    break;
                case 2:
                    Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, animcam3test, animcam4test, 2500, 1, -1);
                    cashint = 10;
                    break;
                // Starts the enter clip on alridex2 for the player and the bag, then waits at step
                // 30.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                    alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "enter_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);

                    weedint = 30;
                    break;
                // The player must be within 1 m to start, and holding Attack is enough.
                case 30:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_ATTACK~ to Take Start Grabbing The ~g~") + type2);
                        if (Game.IsControlPressed(GTA.Control.Attack))
                        {
                            // This uses the same TimerBar watcher as cash, so weed passes are
                            // credited at the cash rate of 75 each.
                            TimerBar = true;
                            TimerBarInt = 10;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                            Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, handcashprop, Game.Player.Character, 60309, 0.00f, 0.000f, 0.0000f, 0.0f, 0.0f, 0.0f, false, false, false, false, 0, true);
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "grab", 4f, -15f, 3341, 16, 1148846080, 0);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "grab_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, gold, alridex2, "grab_cash", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEIST3/HEIST_FINALE_STEAL_PAINTINGS", false);
                            weedint = 31;
                        }
                    }
                    break;
                // The same click-driven rate between 0.5 and 1.2, read and written through the
                // shared cashspeed field.
                case 31:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Click ~INPUT_ATTACK~ To Grab Faster, Stop Clicking ~INPUT_ATTACK~ To Grab Slower "));
                        if (Game.IsControlJustPressed(GTA.Control.Attack))
                        {
                            gametimer = Game.GameTime + 400;
                            cashspeed += 0.1f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }

                        if (!Game.IsControlPressed(GTA.Control.Attack))
                        {
                            if (Game.GameTime > gametimer)
                            {
                                cashspeed -= 0.1f;
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                gametimer = Game.GameTime + 400;
                            }
                        }
                        if (cashspeed > 1.2f)
                        {
                            cashspeed = 1.2f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (cashspeed <= 0.5f)
                        {
                            cashspeed = 0.5f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                        {
                            weedint = 40;
                        }
                    }
                    break;
                // Freezes the grab scene, stops the watcher and starts the exit clip on extra.
                case 40:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                    {
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, 0.0f);
                        gold.IsVisible = false;
                        TimerBar = false;
                        LeSecondBool = false;
                        Function.Call(Hash.REQUEST_ANIM_DICT, ("anim@scripted@heist@ig1_table_grab@cash@male@"));
                        alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, extra, "anim@scripted@heist@ig1_table_grab@cash@male@", "exit", 4f, -15f, 3341, 16, 1148846080, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, extra, "exit_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                        weedint = 50;
                    }
                    break;
                // When the exit scene ends, this restores the worn bag, deletes the props and
                // counts the finish.
                case 50:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, extra) > 0.99f)
                    {
                        AddDuffel();
                        bagprop6.Delete();
                        AnimsFinishInt++;
                        // weedfinishint counts only weed grabs, next to the shared AnimsFinishInt.
                        weedfinishint++;
                        gold?.Delete();
                        cashspeed = 0.5f;
                        handcashprop.Delete();
                        Game.Player.Character.Task.ClearAll();
                        // Back to step 0; the deleted stack is no longer found by the scan.
                        weedint = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows cashgrab's steps on cokeint, with the cash animations and the TimerBar watcher.
        /// On the key press, step 0 spawns the props right away, with no walk task and no wait. No
        /// sequence handle is passed by address, so the method is not unsafe.
        /// </summary>
        public void cokegrab(Prop gold, string type3)

        {
            switch (cokeint)
            {
                case 0:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1.5f)
                    {
                        Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_CONTEXT~ to take the ") + type3);
                        // A fresh context key press takes off the worn bag and spawns the bag prop
                        // and the hand pile in the same tick.
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {
                            var animpos3 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            var animrot3 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            // The worn bag is removed at once, since there is no walk or pause
                            // before the props appear.
                            DelDuffel();
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            Model model = new Model("h4_p_h4_m_bag_var22_arm_s");
                            model.Request(10000);
                            if (model.IsValid && model.IsInCdImage)
                            {
                                while (!model.IsLoaded) Script.Wait(50);
                                bagprop6 = World.CreateProp(model, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                cokeint = 10;
                            }
                            Model model1 = new Model("hei_prop_heist_cash_pile");
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Script.Wait(50);
                                handcashprop = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                handcashprop.IsCollisionEnabled = false;
                                handcashprop.IsVisible = false;
                                // Either model loading moves the grab to step 10; if neither
                                // loads, it stays at 0.
                                cokeint = 10;
                            }
                        }
                    }
                    break;
                // The coke enter clip uses the cash dictionary and the same enter clips as cash.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                    alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "enter", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "enter_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);

                    cokeint = 30;
                    break;
                // Same 1 m prompt and held-Attack start as the cash grab.
                case 30:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_ATTACK~ to Take Start Grabbing The ~g~") + type3);
                        if (Game.IsControlPressed(GTA.Control.Attack))
                        {
                            // Arms the shared TimerBar watcher, so each coke pass is also credited
                            // at 75.
                            TimerBar = true;
                            TimerBarInt = 10;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                            Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, handcashprop, Game.Player.Character, 60309, 0.00f, 0.000f, 0.0000f, 0.0f, 0.0f, 0.0f, false, false, false, false, 0, true);
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@cash@male@");
                            alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@cash@male@", "grab", 4f, -15f, 3341, 16, 1148846080, 0);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "grab_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, gold, alridex2, "grab_cash", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEIST3/HEIST_FINALE_STEAL_PAINTINGS", false);
                            cokeint = 31;
                        }
                    }
                    break;
                // Same clicking rule for the rate, capped at 1.2 and floored at 0.5.
                case 31:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Click ~INPUT_ATTACK~ To Grab Faster, Stop Clicking ~INPUT_ATTACK~ To Grab Slower "));
                        if (Game.IsControlJustPressed(GTA.Control.Attack))
                        {
                            gametimer = Game.GameTime + 400;
                            cashspeed += 0.1f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }

                        if (!Game.IsControlPressed(GTA.Control.Attack))
                        {
                            if (Game.GameTime > gametimer)
                            {
                                cashspeed -= 0.1f;
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                gametimer = Game.GameTime + 400;
                            }
                        }
                        if (cashspeed > 1.2f)
                        {
                            cashspeed = 1.2f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (cashspeed <= 0.5f)
                        {
                            cashspeed = 0.5f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                        {
                            cokeint = 40;
                        }
                    }
                    break;
                // Freezes the grab scene, stops the watcher and runs the exit clip on extra.
                case 40:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                    {
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, 0.0f);
                        gold.IsVisible = false;
                        TimerBar = false;
                        LeSecondBool = false;
                        Function.Call(Hash.REQUEST_ANIM_DICT, ("anim@scripted@heist@ig1_table_grab@cash@male@"));
                        alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, extra, "anim@scripted@heist@ig1_table_grab@cash@male@", "exit", 4f, -15f, 3341, 16, 1148846080, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, extra, "exit_bag", "anim@scripted@heist@ig1_table_grab@cash@male@", 1f, -1f, 0, 1148846080);
                        cokeint = 50;
                    }
                    break;
                // On the exit scene's end, restores the worn bag, deletes the bag, stack and hand
                // pile, and resets the rate.
                case 50:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, extra) > 0.99f)
                    {
                        AddDuffel();
                        bagprop6.Delete();
                        AnimsFinishInt++;
                        // cokefinishint counts only coke grabs.
                        cokefinishint++;
                        gold?.Delete();
                        cashspeed = 0.5f;
                        handcashprop.Delete();
                        Game.Player.Character.Task.ClearAll();
                        cokeint = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows cashgrab's steps on goldint, using the gold dictionary and the stack clip
        /// grab_gold. It uses the second watcher (TimerBar2 and LeSecondBool2), which credits 150
        /// per pass, and a finish also raises Main.checkint. On the key press, step 0 pauses 500 ms
        /// instead of walking the player to the start point.
        /// </summary>
        public void goldgrab(Prop gold, string type4)

        {
            switch (goldint)
            {
                case 0:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1.5f)
                    {
                        // The gold dictionary is requested while the prompt is up, and every later
                        // step plays clips from it.
                        Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@gold@male@");
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_CONTEXT~ to take the ") + type4);
                        if (Game.IsControlJustPressed(GTA.Control.Context))
                        {
                            var animpos4 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@heist@ig1_table_grab@gold@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            var animrot4 = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@heist@ig1_table_grab@gold@male@", "enter", gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 0.0f, 2);
                            // A half-second pause, with no walk task, comes before the worn bag is
                            // removed and the props are spawned.
                            Script.Wait(500);
                            DelDuffel();
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@gold@male@");
                            Model model = new Model("h4_p_h4_m_bag_var22_arm_s");
                            model.Request(10000);
                            if (model.IsValid && model.IsInCdImage)
                            {
                                while (!model.IsLoaded) Script.Wait(50);
                                bagprop6 = World.CreateProp(model, Game.Player.Character.Position, false, false);
                                bagprop6.IsCollisionEnabled = false;
                                goldint = 10;
                            }
                            Model model1 = new Model("hei_prop_heist_cash_pile");
                            model1.Request(10000);
                            if (model1.IsValid && model1.IsInCdImage)
                            {
                                while (!model1.IsLoaded) Script.Wait(50);
                                handcashprop = World.CreateProp(model1, Game.Player.Character.Position, false, false);
                                handcashprop.IsCollisionEnabled = false;
                                handcashprop.IsVisible = false;
                                // Either model loading moves the gold grab to step 10.
                                goldint = 10;
                            }
                        }
                    }
                    break;
                // Plays the gold enter clip for the player and the bag on alridex2, then waits at
                // step 30.
                case 10:
                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@gold@male@");
                    alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@gold@male@", "enter", 4f, -15f, 3341, 16, 1148846080, 0);
                    Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "enter_bag", "anim@scripted@heist@ig1_table_grab@gold@male@", 1f, -1f, 0, 1148846080);

                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);
                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", -1);

                    goldint = 30;
                    break;
                // Same 1 m prompt as the other kinds; holding Attack starts the grab.
                case 30:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Press ~INPUT_ATTACK~ to Take Start Grabbing The ~g~") + type4);
                        if (Game.IsControlPressed(GTA.Control.Attack))
                        {
                            // Arms the gold watcher instead of TimerBar, so these passes go
                            // through the LeSecondBool2 check and its 150 amounts.
                            TimerBar2 = true;
                            TimerBarInt2 = 10;
                            handcashprop.IsCollisionEnabled = false;
                            handcashprop.IsVisible = false;
                            Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, handcashprop, Game.Player.Character, 60309, 0.00f, 0.000f, 0.0000f, 0.0f, 0.0f, 0.0f, false, false, false, false, 0, true);
                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@heist@ig1_table_grab@gold@male@");
                            alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                            Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, alridex2, "anim@scripted@heist@ig1_table_grab@gold@male@", "grab", 4f, -15f, 3341, 16, 1148846080, 0);
                            Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, alridex2, "grab_bag", "anim@scripted@heist@ig1_table_grab@gold@male@", 1f, -1f, 0, 1148846080);
                            // The stack plays grab_gold on the same scene as the player's grab and
                            // the bag's grab_bag.
                            Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, gold, alridex2, "grab_gold", "anim@scripted@heist@ig1_table_grab@gold@male@", 1f, -1f, 0, 1148846080);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEI4/DLCHEI4_GENERIC_01", false);
                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_HEIST3/HEIST_FINALE_STEAL_PAINTINGS", false);
                            goldint = 31;
                        }
                    }
                    break;
                // The rate rules match the other kinds: each click adds 0.1, each idle 400 ms
                // takes away 0.1, and the rate stays between 0.5 and 1.2.
                case 31:
                    World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z), new Vector3(0, 0, 0), new Vector3(0, 0, 0), new Vector3(1, 1, 1), Color.FromArgb(0, 0, 225));
                    if (Game.Player.Character.Position.DistanceTo(new Vector3(gold.Position.X, gold.Position.Y, gold.Position.Z)) < 1f)
                    {
                        Screen.ShowHelpTextThisFrame(("Click ~INPUT_ATTACK~ To Grab Faster, Stop Clicking ~INPUT_ATTACK~ To Grab Slower "));
                        if (Game.IsControlJustPressed(GTA.Control.Attack))
                        {
                            gametimer = Game.GameTime + 400;
                            cashspeed += 0.1f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }

                        if (!Game.IsControlPressed(GTA.Control.Attack))
                        {
                            if (Game.GameTime > gametimer)
                            {
                                cashspeed -= 0.1f;
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                                gametimer = Game.GameTime + 400;
                            }
                        }
                        if (cashspeed > 1.2f)
                        {
                            cashspeed = 1.2f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (cashspeed <= 0.5f)
                        {
                            cashspeed = 0.5f;
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                            Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, cashspeed);
                        }
                        if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                        {
                            goldint = 40;
                        }
                    }
                    break;
                // When the grab scene passes 0.99, this freezes it, hides the stack and starts the
                // gold exit clip on extra.
                case 40:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, alridex2) > 0.99f)
                    {
                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_RATE, alridex2, 0.0f);
                        gold.IsVisible = false;
                        // Clearing both gold flags stops crediting for the rest of the exit.
                        TimerBar2 = false;
                        LeSecondBool2 = false;
                        Function.Call(Hash.REQUEST_ANIM_DICT, ("anim@scripted@heist@ig1_table_grab@gold@male@"));
                        alridex2 = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        extra = Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, gold.Position.X, gold.Position.Y, gold.Position.Z, gold.Rotation.X, gold.Rotation.Y, gold.Rotation.Z, 2);
                        Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, extra, "anim@scripted@heist@ig1_table_grab@gold@male@", "exit", 4f, -15f, 3341, 16, 1148846080, 0);
                        Function.Call(Hash.FORCE_ENTITY_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                        Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, bagprop6, extra, "exit_bag", "anim@scripted@heist@ig1_table_grab@gold@male@", 1f, -1f, 0, 1148846080);
                        goldint = 50;
                    }
                    break;
                // When the exit scene ends, this cleans up the gold grab like the others.
                case 50:
                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, extra) > 0.99f)
                    {
                        AddDuffel();
                        bagprop6.Delete();
                        AnimsFinishInt++;
                        gold?.Delete();
                        cashspeed = 0.5f;
                        // Only the gold finish raises Main.checkint, next to AnimsFinishInt and
                        // goldfinishint.
                        Main.checkint++;
                        goldfinishint++;
                        handcashprop.Delete();
                        Game.Player.Character.Task.ClearAll();
                        // Back to step 0, so the scan can offer another gold stack.
                        goldint = 0;
                    }
                    break;
            }
        }
    }
}
