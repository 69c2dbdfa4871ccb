/*
 * Checks the base's guards and vehicles in one run. Three status snapshots are taken: one at load,
 * one after the heist is started at the blip, and one after the briefing and the killing of one
 * guard. The test compares these snapshots and reads the relationship line, the nearby vehicle
 * list and the unload summary from the same output.
 */
using System.Linq;
using Xunit;

namespace Heist.Tests
{
    /// <summary>The base's guards and vehicles (Main): spawned, woken at the start, marked and turned at the briefing, unmarked when dead, deleted at unload.</summary>
    public class GuardTests
    {
        [Fact]
        public void Guards_AreArmedWokenMarkedUnmarkedWhenDeadAndDeletedWithTheVehicles()
        {
            // The kill targets the guard nearest the first guard's spawn spot, so that guard is
            // the one shown dead in the third snapshot.
            string output = Host.Play("status\nmove -85 6790 0\nnearby 300\nmove -85.5 6775.8 1.6\npress Context\nstatus\nwait 2\nmove -93.342 6762.032 1.396\nkill nearest\nwait 2\nstatus\n");

            string[] peds = Host.Lines(output, "ped: ");
            // Every status prints all 19 guards, so three snapshots give 57 lines. Take and Skip
            // split them in print order, which the checks rely on being the same each time.
            Assert.Equal(3 * 19, peds.Length);
            string[] spawned = peds.Take(19).ToArray(), started = peds.Skip(19).Take(19).ToArray(), briefed = peds.Skip(38).ToArray();
            string[] weapons = { "MicroSMG", "CombatPistol", "Pistol", "AssaultRifle", "CarbineRifle", "SMG", "PumpShotgun", "MiniSMG" };
            Assert.StartsWith("ped: ped mp_m_freemode_01 #", spawned[0]);
            Assert.Contains(" at (-93.342, 6762.032, 1.396) rot (0, 0, 156.354), health 100, armour 0, group f, events blocked, weapon ", spawned[0]);
            Assert.All(spawned, p => Assert.Contains(", health 100, armour 0, group f, events blocked, weapon ", p));
            Assert.All(spawned, p => Assert.Contains(", blip none, clothes 1=185 2=1 3=31 4=10 6=24 7=142 8=164 11=328,", p));
            Assert.All(spawned, p => Assert.Contains(weapons, w => p.Contains(" weapon " + w + ",")));
            Assert.All(started, p => Assert.Contains(", health 400, armour 300, group f, weapon ", p));
            // The guard printed first in the last snapshot is the killed one: its health is 0, it
            // keeps 300 armour and it has no blip, while every other guard carries the red Guard
            // blip.
            Assert.Contains(", health 0, armour 300, group f, weapon ", briefed[0]);
            Assert.Contains(", blip none,", briefed[0]);
            Assert.All(briefed.Skip(1), p => Assert.Contains(", blip \"Guard\", sprite 270, Red, scale 0.5, at ", p));
            Assert.Contains("relationship: f to PLAYER: Hate", Host.Lines(output, "relationship: "));
            string[] vehicles = Host.Lines(output, "nearby: vehicle ");
            // From near the base centre, nearby 300 lists exactly six vehicles, one of them the
            // carbonrs at a fixed spot and heading.
            Assert.Equal(6, vehicles.Length);
            Assert.Contains(vehicles, v => v.StartsWith("nearby: vehicle carbonrs #") && v.EndsWith(" at (-96.17, 6781.924, 1.214) rot (0, 0, -47.438)"));
            Assert.Contains("scripts unloaded; left: 0 props, 0 peds, 0 vehicles, 0 blips", Host.Lines(output, "scripts unloaded"));
        }
    }
}
