/*
 * xUnit tests that drive the BountyScale plugin through a simulated host. Host.Load runs before
 * every test, Host.Started spawns a named character in a biome and lets it start, and Game.Hit and
 * Game.Reload measure damage and reloading. Plugin.Rules and Plugin.ScalePath are shared statics,
 * so tests that replace them put the old values back in finally blocks. Otherwise one test's rules
 * would leak into the next.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Meltemex.BountyScale;
using Meltemex.Example;
using UnityEngine;
using Xunit;

namespace Meltemex.Tests
{
    public class BountyScaleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this load runs again before every test.
        /// </summary>
        public BountyScaleTests() { Host.Load(); }

        /// <summary>
        /// Swaps in rules parsed from the given JSON only while the body runs. The finally block
        /// restores the loaded rules even when an assertion throws.
        /// </summary>
        private static void WithRules(string json, System.Action body)
        {
            var saved = Plugin.Rules;
            Plugin.Rules = ScaleJson.Parse(json);
            try { body(); }
            finally { Plugin.Rules = saved; }
        }

        [Fact]
        public void TheConfigFolderCopyWinsOverTheOneBesideTheDll()
        {
            string config = Path.Combine(Host.ConfigPath, "Meltemex.BountyScale.json");
            // A copy beside the assembly must exist, so the logged path proves the config-folder
            // copy was chosen over it.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Plugin).Assembly.Location), "Meltemex.BountyScale.json")));
            // The log line fixes the rule count and the file that was actually read.
            Assert.Contains("[Info: Meltemex BountyScale] BountyScale 1.2.0 rules=4 file=" + config, Host.LoadLog);
            Assert.Equal(new[] { "cfg-troll-bf", "cfg-troll", "cfg-boar-swamp", "cfg-player" }, Plugin.Rules.Select(r => r.id));
        }

        [Fact]
        public void AFittingCreatureIsScaledWhenItStartsAndOnlyOnce()
        {
            // The third argument sets a base health of 200, so the expected 300 matches 200 × 1.5,
            // the factor the reload test writes as 100f * 1.5f.
            var troll = Host.Started("Troll", Heightmap.Biome.BlackForest, 200f);
            Assert.Equal(3, troll.GetLevel());
            Assert.Equal(300f, troll.GetMaxHealth());
            Assert.Equal(300f, troll.GetHealth());

            // Calling the private Start a second time by reflection must not multiply health
            // again.
            typeof(Character).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(troll, null);
            Assert.Equal(300f, troll.GetMaxHealth());
        }

        [Fact]
        public void AScaledCreatureHitsHarderAndAnUnscaledOneDoesNot()
        {
            var troll = Host.Started("Troll", Heightmap.Biome.BlackForest);
            var neck = Host.Started("Neck", Heightmap.Biome.BlackForest);
            var player = Host.Started("Player", Heightmap.Biome.BlackForest);
            Assert.Equal(20f, Game.Hit(troll, player, 10f));
            Assert.Equal(10f, Game.Hit(neck, player, 10f));

            // Loaded again with its zone: a new object on the same ZDO, scaled once, still hits harder.
            var reloaded = Game.Reload(troll);
            // Lets the reloaded object start, so the plugin sees it on the existing ZDO.
            MonoBehaviour.RunFrame();
            Assert.Equal(100f * 1.5f, reloaded.GetMaxHealth());
            Assert.Equal(20f, Game.Hit(reloaded, player, 10f));
        }

        [Fact]
        public void ThePrefabIsTheNameWithoutCloneInAnyCaseAndTheFirstFittingBiomeRuleWins()
        {
            // A Meadows troll falls through to the general troll rule. A Black Forest troll
            // matches the earlier biome-specific rule first.
            Assert.Equal(2, Host.Started("TROLL", Heightmap.Biome.Meadows).GetLevel());
            Assert.Equal(3, Host.Started("troll", Heightmap.Biome.BlackForest).GetLevel());
            Assert.Equal(4, Host.Started("Boar", Heightmap.Biome.Swamp).GetLevel());
            var boar = Host.Started("Boar", Heightmap.Biome.Meadows);
            Assert.Equal(1, boar.GetLevel());
            Assert.Equal(100f, boar.GetMaxHealth());
        }

        [Fact]
        public void PlayersAndCreaturesWithoutAValidNetViewAreLeftAlone()
        {
            var player = Host.Started("Player", Heightmap.Biome.Meadows);
            Assert.Equal(1, player.GetLevel());
            Assert.Equal(100f, player.GetMaxHealth());

            // A bare GameObject carries no net view, and running a frame triggers its Start.
            var bare = new GameObject("Troll(Clone)").AddComponent<Character>();
            MonoBehaviour.RunFrame();
            Assert.Equal(1, bare.GetLevel());
            Assert.Equal(100f, bare.GetMaxHealth());
        }

        [Fact]
        public void MultipliersThatAreTooSmallOrNearOneAndLevelZeroChangeNothingAndLevelsAboveTenAreClamped()
        {
            // The first rule has level 0 and tiny multipliers. The second has level 15 and
            // multipliers within 0.005 of one. Only the level clamp to 10 should take effect.
            WithRules(@"[
  { ""prefab"": ""Small"", ""level"": 0, ""healthMul"": 0.01, ""damageMul"": 0.005 },
  { ""prefab"": ""NearOne"", ""level"": 15, ""healthMul"": 1.005, ""damageMul"": 0.995 }
]", () =>
            {
                var small = Host.Started("Small", Heightmap.Biome.Plains);
                var nearOne = Host.Started("NearOne", Heightmap.Biome.Plains);
                var player = Host.Started("Player", Heightmap.Biome.Plains);
                Assert.Equal(1, small.GetLevel());
                Assert.Equal(10, nearOne.GetLevel());
                Assert.Equal(100f, small.GetMaxHealth());
                Assert.Equal(100f, nearOne.GetMaxHealth());
                Assert.Equal(10f, Game.Hit(small, player, 10f));
                Assert.Equal(10f, Game.Hit(nearOne, player, 10f));
            });
        }

        [Fact]
        public void ParsingDefaultsMissingMultipliersToOneAndDropsRulesWithoutAPrefab()
        {
            // The rule with an empty prefab is dropped, and the missing multipliers on "a" default
            // to 1.
            var rules = ScaleJson.Parse(@"[{ ""id"": ""a"", ""prefab"": ""Wolf"", ""level"": 2 }, { ""id"": ""b"", ""prefab"": """", ""level"": 3 }]");
            var rule = Assert.Single(rules);
            Assert.Equal("Wolf", rule.prefab);
            Assert.Equal(1f, rule.healthMul);
            Assert.Equal(1f, rule.damageMul);
        }

        [Fact]
        public void AMissingFileIsWarnedAboutAndLeavesNoRules()
        {
            var saved = Plugin.Rules;
            string savedPath = Plugin.ScalePath;
            try
            {
                Plugin.ScalePath = Path.Combine(Host.ConfigPath, "missing.json");
                // Host.Logged returns the log text written while LoadRules runs.
                string log = Host.Logged(Plugin.LoadRules);
                Assert.Empty(Plugin.Rules);
                Assert.Contains("[Warning: Meltemex BountyScale] Keine Scale-Datei: " + Plugin.ScalePath, log);
            }
            finally
            {
                Plugin.Rules = saved;
                Plugin.ScalePath = savedPath;
            }
        }
    }
}
