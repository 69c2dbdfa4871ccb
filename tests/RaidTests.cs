/*
 * Tests the raid through Host: breaking each container lock with the grinder scene, grabbing loot
 * stacks with the grab animation driven by Attack, the objective count and take bar as stacks are
 * taken, and the payout once the player leaves. Part cuts the output at echoed actions so that the
 * lines printed by one particular status or nearby can be read alone. Timings come from the
 * [t=...] stamps, and the extra 33 ms allowed in several checks is one frame's step.
 */
using System;
using System.Linq;
using Xunit;

namespace Heist.Tests
{
    /// <summary>Breaking the locks (container_Handler), grabbing the stacks (allgrabs), raid progress and payout (Main).</summary>
    public class RaidTests
    {
        /// <summary>The point 1.3 behind the first container, along its forward vector.</summary>
        const string LockPoint1 = "-90.871 6783.058 0.559";

        /// <summary>
        /// Splits the output at each echoed "&gt; action". Index 1 is the text from the first such
        /// action up to the next one, and so on, so an index past the last occurrence throws.
        /// </summary>
        static string Part(string output, string action, int index) => output.Split(new[] { "> " + action }, StringSplitOptions.None)[index];

        [Fact]
        public void BreakLock_CutsTheLockWithTheGrinderAndOpensTheContainer()
        {
            // The first Context press starts the heist and the second one, at the point behind the
            // container, starts the lock break.
            string output = Host.Play(Host.Start + "move " + LockPoint1 + "\nwait 1\npress Context\nwait 1\nstatus\nnearby 3\nwait 250\nstatus\nnearby 3\n");

            Assert.Contains("help: Press ~INPUT_CONTEXT~ to break lock", Host.Lines(output, "help: "));
            string[] player = Host.Lines(output, "player: ");
            string[] during = Host.Lines(Part(output, "nearby 3", 1), "nearby: ");
            string[] after = Host.Lines(Part(output, "nearby 3", 2), "nearby: ");
            // The walk, the duffel off, then the bag, grinder and collision props in the scene with the lock and the container.
            int pressed = Host.Times(output, "> press Context")[1];
            // The next echoed wait 1 comes 2033 ms after the press, so the walk into the scene
            // holds the input for 2000 ms plus one frame.
            Assert.Equal(pressed + 2033, Host.Times(output, "> wait 1")[1]);
            Assert.Contains("clothes 9=0, tasks sequence; scene action", player[0]);
            Assert.Contains(during, p => p.StartsWith("nearby: prop hei_p_m_bag_var22_arm_s") && p.Contains("anim action_bag"));
            Assert.Contains(during, p => p.StartsWith("nearby: prop tr_prop_tr_grinder_01a") && p.Contains("anim action_angle_grinder"));
            Assert.Contains(during, p => p.StartsWith("nearby: prop tr_prop_tr_lock_01a") && p.Contains("anim action_lock"));
            Assert.Contains(during, p => p.StartsWith("nearby: prop tr_prop_tr_container_01a") && p.Contains("frozen, anim action_container"));
            Assert.Contains(during, p => p.StartsWith("nearby: prop tr_prop_tr_cont_coll_01a") && p.Contains("no collision, anim action_container"));
            // Sparks 4 s into the scene, which starts on the frame after the walk, for 1 s.
            int sparks = Host.TimeOf(output, "effect started: scr_tn_tr_angle_grinder_sparks on tr_prop_tr_grinder_01a");
            // The sparks start 6033 to 6066 ms after the press: 2033 for the walk, then 4000 into
            // the scene, with one frame of slack.
            Assert.InRange(sparks - pressed, 2033 + 4000, 2033 + 4033);
            Assert.InRange(Host.TimeOf(output, "effect stopped: scr_tn_tr_angle_grinder_sparks") - sparks, 1000, 1033);
            // When the player's scene ends: duffel back, bag and grinder gone, the container's collision handed over, tasks cleared.
            Assert.Contains("clothes 9=1, tasks none", player[1]);
            Assert.DoesNotContain(after, p => p.Contains("hei_p_m_bag_var22_arm_s") || p.Contains("tr_prop_tr_grinder_01a"));
            // After the scene, the container keeps its 58.868 heading but has no collision, while
            // the separate collision prop sits at rotation 0 and keeps its animation.
            Assert.Contains(after, p => p.StartsWith("nearby: prop tr_prop_tr_container_01a") && p.Contains("rot (0, 0, 58.868), no collision,"));
            Assert.Contains(after, p => p.StartsWith("nearby: prop tr_prop_tr_cont_coll_01a") && p.Contains("rot (0, 0, 0), anim"));
        }

        [Fact]
        public void BreakLock_PromptsOnlyWithin2OfThePointBehindTheContainer()
        {
            // The second container's point behind is (-93.46, 6806.623, 0.957); in front of it is (-91.32, 6805.145).
            string output = Host.Play(Host.Start + "move -91.32 6805.145 0.957\nwait 1\nmove -93.46 6808.723 0.957\nwait 1\nmove -93.46 6808.523 0.957\nwait 1\n");

            // The point behind the second container is at y 6806.623, so y 6808.723 is 2.1 away
            // and y 6808.523 is 1.9 away. The prompt must not appear before the second of these
            // moves, and standing in front of the container shows nothing.
            Assert.True(Host.TimeOf(output, "help: Press ~INPUT_CONTEXT~ to break lock") >= Host.TimeOf(output, "> move -93.46 6808.523"));
        }

        [Fact]
        public void BreakLock_EachLockBreaksOnce()
        {
            // The third container's point behind it.
            const string point = "move -71.08 6823.225 0.626\nwait 1\npress Context\nwait 250\n";
            // The same visit is made twice. The second press must start no new grinder effect and
            // no new prompt, and the single status shows the duffel back on and no tasks.
            string output = Host.Play(Host.Start + point + point + "status\n");

            Assert.Single(Host.Lines(output, "effect started: "));
            Assert.Single(Host.Lines(output, "help: Press ~INPUT_CONTEXT~ to break lock"));
            Assert.Contains("clothes 9=1, tasks none", Host.Lines(output, "player: ").Single());
        }

        [Fact]
        public void Grab_TakesAPlacedCashStackIntoTheBag()
        {
            string output = Host.Play(Host.Start + "prop h4_prop_h4_cash_stack_01a 10 10 1\nmove 10 10 1\nwait 1\npress Context\nwait 1\nnearby 1\nhold Attack\nwait 1\nnearby 1\nwait 600\nnearby 1\nstatus\n");

            // The grab point is marked by a vertical cylinder at the stack's own position.
            Assert.Contains("marker: VerticalCylinder at (10, 10, 1)", Host.Lines(output, "marker: "));
            string[] help = Host.Lines(output, "help: ");
            // SkipWhile starts at the first prompt ending in ~g~cash. After it come off, the
            // Attack prompt, the click hint and a final off.
            Assert.Equal(new[]
            {
                "help: Press ~INPUT_CONTEXT~ to take the ~g~cash",
                "help: off",
                "help: Press ~INPUT_ATTACK~ to Take Start Grabbing The ~g~~g~cash",
                "help: Click ~INPUT_ATTACK~ To Grab Faster, Stop Clicking ~INPUT_ATTACK~ To Grab Slower ",
                "help: off",
            }, help.SkipWhile(h => !h.EndsWith("~g~cash")));
            // Index 1 is one second into the enter animation, where the bag plays enter_bag and a
            // hidden cash pile prop exists. Index 2 is one second into holding Attack, and index 3
            // is 600 later, when no prop is left within 1.
            string[] enter = Host.Lines(Part(output, "nearby 1", 1), "nearby: ");
            Assert.Contains(enter, p => p.StartsWith("nearby: prop h4_p_h4_m_bag_var22_arm_s") && p.Contains("anim enter_bag"));
            Assert.Contains(enter, p => p.StartsWith("nearby: prop hei_prop_heist_cash_pile") && p.Contains("hidden"));
            string[] grab = Host.Lines(Part(output, "nearby 1", 2), "nearby: ");
            Assert.Contains(grab, p => p.StartsWith("nearby: prop h4_p_h4_m_bag_var22_arm_s") && p.Contains("anim grab_bag"));
            Assert.Contains(grab, p => p.StartsWith("nearby: prop h4_prop_h4_cash_stack_01a") && p.Contains("anim grab_cash"));
            Assert.Empty(Host.Lines(Part(output, "nearby 1", 3), "nearby: prop"));
            Assert.Contains("clothes 9=1, tasks none", Host.Lines(output, "player: ").Single());
            // Taking a placed cash stack lowers the objective from 3 to 2, so it counts as a loot
            // like the base stacks.
            Assert.Equal("subtitle: Steal all 2 Loots", Host.Lines(output, "subtitle: ").Last());
        }

        [Theory]
        [InlineData("cash", "10 10 1", 2000, "sequence")]
        [InlineData("weed", Host.Weed, 2000, "sequence")]
        [InlineData("gold", Host.Gold, 500, "none")]
        [InlineData("coke", Host.Coke, 0, "none")]
        public void Grab_CashAndWeedWalkFirstGoldWaitsCokeNeither(string kind, string position, int wait, string tasks)
        {
            // The cash stack is placed in every case, yet the prompt must name the kind of stack
            // the player stands at.
            string output = Host.Play(Host.Start + "prop h4_prop_h4_cash_stack_01a 10 10 1\nmove " + position + "\nwait 1\npress Context\nstatus\n");

            Assert.Contains(Host.Lines(output, "help: Press ~INPUT_CONTEXT~ to take the ~"), h => h.EndsWith("~" + kind));
            // The gap from the second Context press to the echoed status is the input hold plus
            // one 33 ms frame: 2000 for cash and weed, which walk in with a task sequence, 500 for
            // gold with no task, and none for coke.
            Assert.Equal(wait + 33, Host.TimeOf(output, "> status") - Host.Times(output, "> press Context")[1]);
            Assert.Contains("clothes 9=0, tasks " + tasks, Host.Lines(output, "player: ").Single());
        }

        [Theory]
        [InlineData("")]
        // A second weed stack in reach: only the stack the grab began on drives it, so each click counts once.
        [InlineData("prop h4_prop_h4_weed_stack_01a -69.176 6822.768 1.658\n")]
        public void Grab_ClickingSpeedsUpWithin05And12(string secondStack)
        {
            // Three clicks, a status and then these seven make ten clicks in all before wait 13.
            string clicks = string.Concat(Enumerable.Repeat("press Attack\n", 7));
            string output = Host.Play(Host.Start + secondStack + "move " + Host.Weed + "\nwait 1\npress Context\nwait 2\nhold Attack\nwait 1\nrelease Attack\n"
                + "press Attack\npress Attack\npress Attack\nstatus\n" + clicks + "wait 13\nstatus\nwait 100\nstatus\n");

            string[] player = Host.Lines(output, "player: ");
            // The first status, taken after the three clicks, still reads rate 0.8 at phase 0.02.
            Assert.Contains("anim grab (phase 0.02, rate 0.8)", player[0]);
            // Ten clicks stop at 1.2; the first decay 400 ms after the last click takes 0.1 off that.
            Assert.Contains(", rate 1.1)", player[1]);
            // After 100 more with no clicks, the rate has fallen to 0.5, the bottom of its range.
            Assert.Contains(", rate 0.5)", player[2]);
        }

        [Fact]
        public void RaidProgress_EachLootAddsItsTakeOnceAndClearsItsContainersBlip()
        {
            string output = Host.Play(Host.Start + Host.Grab(Host.Coke) + Host.Grab(Host.Gold) + Host.Grab(Host.Weed) + "wait 10\n");

            // Skip(2) drops the two briefing lines once the off lines are filtered out. The count
            // then goes 3, 2, the Last, 0, and ends with Leave the Area.
            Assert.Equal(new[] { "subtitle: Steal all 3 Loots", "subtitle: Steal all 2 Loots", "subtitle: Steal the Last Loot", "subtitle: Steal all 0 Loots", "subtitle: Leave the Area" },
                Host.Lines(output, "subtitle: ").Where(s => s != "subtitle: off").Skip(2));
            // The grab order is coke, gold, weed, and the take goes 150000, 500000, 650000. With
            // the defaults, this means coke adds 150000, gold 350000 and weed 150000.
            Assert.Equal(new[] { "hud: [timerbars/all_black_bg] TAKE $0", "hud: [timerbars/all_black_bg] TAKE $150000", "hud: [timerbars/all_black_bg] TAKE $500000", "hud: [timerbars/all_black_bg] TAKE $650000" },
                Host.Lines(output, "hud: "));
            // The container blips are removed in grab order, which here is also the order the
            // containers were placed in.
            Assert.Equal(new[]
            {
                "blip removed: \"Container Loot\", sprite 478, Blue, scale 1, at (-91.984, 6783.73, 0.559)",
                "blip removed: \"Container Loot\", sprite 478, Blue, scale 1, at (-92.39, 6805.884, 0.957)",
                "blip removed: \"Container Loot\", sprite 478, Blue, scale 1, at (-69.78, 6823.223, 0.626)",
            }, Host.Lines(output, "blip removed: "));
        }

        [Fact]
        public void Payout_PaysTheTakeOnceTheAreaIsLeft()
        {
            string output = Host.Play(Host.Raid + "wait 30\nstatus\n");

            // The 650000 is paid once, after the Leave move takes the player past 200 from the
            // blip.
            Assert.Equal(new[] { "money: 650000" }, Host.Lines(output, "money: "));
            Assert.Contains("blip removed: \"Drug Trafficking Base Heist\", sprite 469, Green, scale 1, at (-85.525, 6775.855, 1.574)", Host.Lines(output, "blip removed: "));
            Assert.Empty(Host.Lines(output, "blip: \"Container Loot\""));
            Assert.Equal("hud: off", Host.Lines(output, "hud: ").Last());
            // The single status, taken after the payout, shows the duffel off and no tasks.
            Assert.Contains("clothes 9=0, tasks none", Host.Lines(output, "player: ").Single());
        }

        [Fact]
        public void Payout_NotWhileWantedNorWithin200OfTheBlip()
        {
            // Leave is removed so the player is still at the base. x 114.575 is 200.1 from the
            // blip's x -85.525 and x 114.375 is 199.9, so the player leaves while wanted, comes
            // back inside the limit once clear, and leaves again.
            string output = Host.Play(Host.Raid.Replace(Host.Leave, "") + "wanted 2\nmove 114.575 6775.855 1.574\nwait 5\nwanted 0\nmove 114.375 6775.855 1.574\nwait 5\nmove 114.575 6775.855 1.574\nwait 5\n");

            string[] subtitles = Host.Lines(output, "subtitle: ");
            // Lose the Cops must be followed directly by Leave the Area.
            Assert.Equal(new[] { "subtitle: Lose the Cops", "subtitle: Leave the Area" }, subtitles.Skip(Array.IndexOf(subtitles, "subtitle: Lose the Cops")).Take(2));
            Assert.Single(Host.Lines(output, "money: "));
            // The single payout must come no earlier than the final move out past 200.
            Assert.True(Host.TimeOf(output, "money: 650000") >= Host.Times(output, "> move 114.575").Last());
        }
    }
}
