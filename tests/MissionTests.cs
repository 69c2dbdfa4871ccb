/*
 * Checks the mission's set-up and lifecycle through Host: take values read from the INI file, the
 * base blip and prop layout, the range of the start prompt, the briefing's subtitles, take bar and
 * container blips, death before and after the briefing, and cleanup at unload. Each test matches
 * the host's printed lines by label, so the exact wording of those lines is part of what is
 * checked.
 */
using System.Linq;
using Xunit;

namespace Heist.Tests
{
    /// <summary>Settings, base set-up, start, briefing, death and unload (Main).</summary>
    public class MissionTests
    {
        [Fact]
        public void Settings_TheTakeOfEachLootComesFromTheIni()
        {
            // The payout is the sum of the three INI takes, 1000 gold + 20 weed + 3 coke = 1023,
            // printed once after the full raid.
            string output = Host.PlayWithIni("[Settings]\r\ngoldTake=1000\r\nweedTake=20\r\ncokeTake=3\r\n", Host.Raid);

            Assert.Equal(new[] { "money: 1023" }, Host.Lines(output, "money: "));
        }

        /// <summary>
        /// With no file, the defaults pay 650000. With only goldTake missing, the payout is 350023,
        /// which is the default gold take of 350000 plus 20 + 3, so each key falls back on its own.
        /// </summary>
        [Theory]
        [InlineData(null, "money: 650000")]
        [InlineData("[Settings]\r\nweedTake=20\r\ncokeTake=3\r\n", "money: 350023")]
        public void Settings_FallBackToTheDefaultsWhenTheFileOrAKeyIsMissing(string ini, string paid)
        {
            string output = Host.PlayWithIni(ini, Host.Raid);

            Assert.Equal(new[] { paid }, Host.Lines(output, "money: "));
        }

        [Fact]
        public void BaseSetUp_PlacesTheBlipTheObjectTableAndTheLoot()
        {
            // The move puts the player near the middle of the base so that nearby 300 covers the
            // whole layout; the status before it prints the base blip.
            string output = Host.Play("status\nmove -85 6790 0\nnearby 300\n");

            Assert.Contains("blip: \"Drug Trafficking Base Heist\", sprite 469, Green, scale 1, at (-85.525, 6775.855, 1.574)", Host.Lines(output, "blip: "));
            string[] props = Host.Lines(output, "nearby: prop ");
            // The 445 props are the 433 table props plus three containers, three locks, three weed
            // tables and three loot stacks.
            Assert.Equal(445, props.Length);
            // The 433 props of the object table and the three containers are frozen.
            Assert.Equal(436, props.Count(p => p.EndsWith(", frozen")));
            Assert.Contains(props, p => p.StartsWith("nearby: prop 0x99D51249 #") && p.EndsWith(" at (-39.626, 6769.764, 11.681) rot (2.301, -37.963, -18.515), frozen"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop v_res_cdstorage #") && p.EndsWith(" at (-98.6, 6807.112, 1.666) rot (0, 0, 146.999), frozen"));
            // Each lock is matched only on its container's position. The Split keeps the text
            // before " rot", so the lock's rotation is not checked.
            foreach (string container in new[] { "(-91.984, 6783.73, 0.559) rot (0, 0, 58.868)", "(-92.39, 6805.884, 0.957) rot (0, 0, -124.633)", "(-69.78, 6823.223, 0.626) rot (0, 0, -90.108)" })
            {
                Assert.Contains(props, p => p.StartsWith("nearby: prop tr_prop_tr_container_01a #") && p.EndsWith(" at " + container + ", frozen"));
                Assert.Contains(props, p => p.StartsWith("nearby: prop tr_prop_tr_lock_01a #") && p.Contains(" at " + container.Split(new[] { " rot" }, 2, 0)[0] + " rot"));
            }
            Assert.Contains(props, p => p.StartsWith("nearby: prop bkr_prop_weed_table_01b #") && p.EndsWith(" at (-91.71, 6805.288, 1.147) rot (0, 0, 235.759)"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop bkr_prop_weed_table_01b #") && p.EndsWith(" at (-68.957, 6823.246, 0.816) rot (0, 0, 268.674)"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop bkr_prop_weed_table_01b #") && p.EndsWith(" at (-92.818, 6784.216, 0.749) rot (0, 0, 58.546)"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop h4_prop_h4_gold_stack_01a #") && p.EndsWith(" at (" + Host.Gold.Replace(" ", ", ") + ") rot (0, 0, 235.694)"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop h4_prop_h4_weed_stack_01a #") && p.EndsWith(" at (" + Host.Weed.Replace(" ", ", ") + ") rot (0, 0, 268.609)"));
            Assert.Contains(props, p => p.StartsWith("nearby: prop h4_prop_h4_coke_stack_01a #") && p.EndsWith(" at (" + Host.Coke.Replace(" ", ", ") + ") rot (0, 0, 58.308)"));
        }

        [Fact]
        public void Start_ContextNearTheBlipStartsTheHeist()
        {
            string output = Host.Play("move -85.5 6775.8 1.6\nwait 1\npress Context\nwait 2\n");

            // A single help line shows that the start prompt appeared once, and the first briefing
            // subtitle confirms the press started the heist.
            Assert.Equal(new[] { "help: Press ~INPUT_CONTEXT~ to start the ~b~Heist" }, Host.Lines(output, "help: P"));
            Assert.Contains("subtitle: So! Your goal for that mission is to find and loot all 3 containers.", Host.Lines(output, "subtitle: "));
        }

        [Fact]
        public void Start_OnlyWithin110OfTheBlip()
        {
            // The blip is at x -85.525, so with y and z equal, x 24.625 is 110.15 away and x
            // 24.325 is 109.85 away. The prompt must not come before the second move, and the
            // Context press at the first spot must start nothing.
            string output = Host.Play("move 24.625 6775.855 1.574\nwait 1\npress Context\nwait 2\nmove 24.325 6775.855 1.574\nwait 1\n");

            Assert.True(Host.TimeOf(output, "help: Press ~INPUT_CONTEXT~ to start") >= Host.TimeOf(output, "> move 24.325"));
            Assert.Empty(Host.Lines(output, "subtitle: "));
        }

        [Fact]
        public void Briefing_ShowsTheTakeBarTheContainerBlipsAndTurnsTheGuardsAgainstThePlayer()
        {
            // A cash grab before the start raises the grab counter; the briefing resets it.
            string output = Host.Play("prop h4_prop_h4_cash_stack_01a 0 0 0\n" + Host.Grab("0 0 0") + Host.Start + "wait 10\nstatus\n");

            // SkipWhile drops any subtitles printed before the briefing. The briefing then ends
            // with off and the first objective.
            Assert.Equal(new[]
            {
                "subtitle: So! Your goal for that mission is to find and loot all 3 containers.",
                "subtitle:  Inside those containers, there are coke weed and gold. Make sure to take everything!.",
                "subtitle: off",
                "subtitle: Steal all 3 Loots",
            }, Host.Lines(output, "subtitle: ").SkipWhile(line => line != "subtitle: So! Your goal for that mission is to find and loot all 3 containers."));
            // Only one HUD line is printed: the take bar at $0.
            Assert.Equal(new[] { "hud: [timerbars/all_black_bg] TAKE $0" }, Host.Lines(output, "hud: "));
            Assert.Equal(new[]
            {
                "blip added: \"Container Loot\", sprite 478, Blue, scale 1, at (-91.984, 6783.73, 0.559)",
                "blip added: \"Container Loot\", sprite 478, Blue, scale 1, at (-92.39, 6805.884, 0.957)",
                "blip added: \"Container Loot\", sprite 478, Blue, scale 1, at (-69.78, 6823.223, 0.626)",
            }, Host.Lines(output, "blip added: \"Container"));
            Assert.Contains("relationship: f to PLAYER: Hate", Host.Lines(output, "relationship: "));
        }

        [Fact]
        public void Death_AfterTheBriefingShowsYouDiedOnceAndStopsTheMission()
        {
            // After the death the run waits and then attempts the weed grab. One notification, and
            // no take bar update after hud off, show that the mission stopped and the grab added
            // nothing.
            string output = Host.Play(Host.Start + "wait 5\nkill\nwait 120\n" + Host.Grab(Host.Weed));

            Assert.Equal(new[] { "notification: ~r~You Died" }, Host.Lines(output, "notification: "));
            Assert.Equal("subtitle: off", Host.Lines(output, "subtitle: ").Last());
            Assert.Equal(new[] { "hud: [timerbars/all_black_bg] TAKE $0", "hud: off" }, Host.Lines(output, "hud: "));
        }

        [Fact]
        public void Death_BeforeTheBriefingShowsNothing()
        {
            // A death before any start must print no notification.
            string output = Host.Play("kill\nwait 30\n");

            Assert.Empty(Host.Lines(output, "notification: "));
        }

        [Fact]
        public void Unload_TakesOffTheDuffelAndDeletesEverythingTheMissionSpawned()
        {
            // No unload action is sent, yet the unload summary is expected, so it is printed when
            // the input runs out; the player line then shows clothing slot 9 at 0.
            string output = Host.Play(Host.Start + "wait 5\n");

            Assert.Contains("scripts unloaded; left: 0 props, 0 peds, 0 vehicles, 0 blips", Host.Lines(output, "scripts unloaded"));
            Assert.Contains("clothes 9=0,", Host.Lines(output, "left: ped player_zero").Single());
        }
    }
}
