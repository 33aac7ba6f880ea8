/*
 * Tests how the plug-in gives adds to bounty targets, taken from the adds.json beside its assembly
 * and applied when a target is registered through Game.Register or by TryApply during a frame.
 * Each test loads the host and starts from an empty static target list. Tests that change the
 * catalogue file or the plug-in's private statics restore them in finally blocks, so later tests
 * see the shipped state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using EpicLoot;
using Meltemex.BountiesAdds;
using Meltemex.Example;
using UnityEngine;
using Xunit;

namespace Meltemex.Tests
{
    public class BountiesAddsTests
    {
        /// <summary>
        /// The catalogue the plug-in reads, next to its assembly; tests below replace or move it
        /// and put it back.
        /// </summary>
        private static readonly string _addsJson = Path.Combine(Path.GetDirectoryName(typeof(BountyAddsPlugin).Assembly.Location), "adds.json");

        public BountiesAddsTests()
        {
            Host.Load();
            // BountyList.Targets is static, so clearing it keeps one test's targets out of the
            // next.
            BountyList.Targets.Clear();
        }

        private static BountyTargetConfig Target(string id, Heightmap.Biome biome, int coins)
        {
            var target = new BountyTargetConfig { TargetID = id, Biome = biome, RewardCoins = coins };
            BountyList.Targets.Add(target);
            return target;
        }

        private static string Adds(BountyTargetConfig target)
        {
            return string.Join(", ", target.Adds.Select(a => a.Count + "x " + a.ID));
        }

        private static string Registered(string id, Heightmap.Biome biome, int coins)
        {
            Game.Register(id, biome, coins);
            return Adds(BountyList.Targets.Last());
        }

        /// <summary>Sets a private static of the plug-in, as a restart would leave it.</summary>
        private static void Reset(string field, object value)
        {
            typeof(BountyAddsPlugin).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        [Fact]
        public void AwakeBindsTheSettingsAndAValueInTheCfgFileWinsOverTheDefault()
        {
            Assert.Contains("[Info: BountiesReworked] BountiesReworked v1.0.2 loaded.", Host.LoadLog);
            // The test expects 999 from the cfg file, not the default, and the file to still hold
            // it after the binds have saved.
            Assert.Equal(999, BountyAddsPlugin.BountyCoins["Eikthyr_Meadows_120_0"].Value);
            Assert.Equal(120, BountyAddsPlugin.BountyCoins["Eikthyr_Meadows_120_1"].Value);
            Assert.True(BountyAddsPlugin.BountyEnabled["Eikthyr_Meadows_120_0"].Value);
            Assert.Equal("2x Eikthyr", BountyAddsPlugin.BountyAdds["Eikthyr_Meadows_120_0"].Value);
            Assert.False(BountyAddsPlugin.BossesEnabled.Value);
            Assert.True(BountyAddsPlugin.NormalsEnabled.Value);
            string cfg = File.ReadAllText(Host.AddsCfg);
            Assert.Contains("Eikthyr #1 Coins = 999", cfg);
            Assert.Contains("Eikthyr #2 Coins = 120", cfg);
        }

        [Fact]
        public void TargetsRegisteredThroughTheBountyModGetTheirAddsFromTheCatalogue()
        {
            Assert.Equal("4x Greyling", Registered("Greydwarf_Shaman", Heightmap.Biome.Meadows, 25));
            Assert.Equal("2x DvergerMage", Registered("DvergerMage", Heightmap.Biome.Mistlands, 280));
            Assert.Equal("4x Greyling", Adds(BountyList.Targets[0]));
        }

        [Fact]
        public void UpdateTriesAtOnceAndNotAgainWithinTwoSeconds()
        {
            // Sleeping past two seconds ensures the wait since any earlier attempt is over for the
            // first frame; the second frame follows at once, so it must not try and Neck stays
            // without adds.
            Thread.Sleep(2100);
            var first = Target("Boar", Heightmap.Biome.Meadows, 15);
            MonoBehaviour.RunFrame();
            Assert.Equal("2x Boar", Adds(first));

            var second = Target("Neck", Heightmap.Biome.Meadows, 15);
            MonoBehaviour.RunFrame();
            Assert.Empty(second.Adds);
        }

        [Fact]
        public void WithBossesDisabledInTheCfgFileBossTargetsGetNoAddsWhileNormalOnesDo()
        {
            Assert.Equal("", Registered("Eikthyr", Heightmap.Biome.Meadows, 120));
            Assert.Equal("", Registered("GoblinKing", Heightmap.Biome.AshLands, 2070));
            Assert.Equal("2x Boar", Registered("Boar", Heightmap.Biome.Meadows, 15));
        }

        [Fact]
        public void TheClosestCoinsWinAmongFittingBiomesInAnyCaseAndWithoutOneTheHighestCoins()
        {
            string shipped = File.ReadAllText(_addsJson);
            // Four Wolf entries: two for Mountain with different casing at 10 and 100 coins, one
            // for "Lands", and one listing swamp and plains.
            File.WriteAllText(_addsJson, @"[
  { ""TargetID"": ""Wolf"", ""Biome"": ""mountain"", ""RewardCoins"": 10, ""Adds"": [{ ""ID"": ""A"", ""Count"": 1 }] },
  { ""TargetID"": ""Wolf"", ""Biome"": ""Lands"", ""RewardCoins"": 20, ""Adds"": [{ ""ID"": ""B"", ""Count"": 2 }] },
  { ""TargetID"": ""Wolf"", ""Biome"": ""swamp, plains"", ""RewardCoins"": 30, ""Adds"": [{ ""ID"": ""C"", ""Count"": 3 }] },
  { ""TargetID"": ""Wolf"", ""Biome"": ""Mountain"", ""RewardCoins"": 100, ""Adds"": [{ ""ID"": ""D"", ""Count"": 4 }, { ""ID"": ""E"", ""Count"": 5 }] }
]");
            // Dropping the cached catalogue makes the next registration read this file.
            Reset("_cat", null);
            try
            {
                // Mountain at 40 coins fits the entries at 10 and 100, off by 30 and 60, so A
                // wins; at 70 the distances are 60 and 30, so D and E win. The lowercase ID still
                // matches.
                Assert.Equal("1x A", Registered("wolf", Heightmap.Biome.Mountain, 40));
                Assert.Equal("4x D, 5x E", Registered("Wolf", Heightmap.Biome.Mountain, 70));
                Assert.Equal("2x B", Registered("Wolf", Heightmap.Biome.AshLands, 500));
                // Plains fits only "swamp, plains", so a comma list of biomes works; Meadows fits
                // none, so the entry with the highest coins, 100, is used.
                Assert.Equal("3x C", Registered("Wolf", Heightmap.Biome.Plains, 0));
                Assert.Equal("4x D, 5x E", Registered("Wolf", Heightmap.Biome.Meadows, 10));
                Assert.Equal("", Registered("Boar", Heightmap.Biome.Mountain, 10));
            }
            finally
            {
                // Restores the shipped file and clears the cache again so other tests read it.
                File.WriteAllText(_addsJson, shipped);
                Reset("_cat", null);
            }
        }

        [Fact]
        public void YagluthElderAndModerTakeTheEntriesOfGoblinKingGdKingAndDragon()
        {
            // The expected adds are those the shipped adds.json lists for the bosses named in the
            // test's name.
            Assert.Equal("1x Eikthyr", Registered("Yagluth", Heightmap.Biome.Plains, 580));
            Assert.Equal("1x Eikthyr", Registered("Elder", Heightmap.Biome.Meadows, 195));
            Assert.Equal("2x Hatchling", Registered("Moder", Heightmap.Biome.Mountain, 240));
        }

        [Fact]
        public void EntriesThatAlreadyHaveAddsAreLeftAlone()
        {
            var target = Target("Boar", Heightmap.Biome.Meadows, 15);
            // A target that already has adds must keep them when the later registration gives Neck
            // its adds.
            target.Adds.Add(new BountyTargetAddConfig { ID = "Wolf", Count = 7 });
            Assert.Equal("2x Neck", Registered("Neck", Heightmap.Biome.Meadows, 15));
            Assert.Equal("7x Wolf", Adds(target));
        }

        [Fact]
        public void ThePassLocksOnlyOnceTheListHoldsAtLeast150Targets()
        {
            try
            {
                // 148 targets plus Neck make 149 and still get adds; Boar makes 150, after which
                // TryApply reports true and a new Neck gets nothing.
                for (int i = 0; i < 148; i++) Target("Boar", Heightmap.Biome.Meadows, 15);
                Assert.Equal("2x Neck", Registered("Neck", Heightmap.Biome.Meadows, 15));
                Assert.Equal("2x Boar", Registered("Boar", Heightmap.Biome.Meadows, 15));
                Assert.True(BountyAddsPlugin.TryApply(false));
                Assert.Equal("", Registered("Neck", Heightmap.Biome.Meadows, 15));
            }
            finally
            {
                // _applied stays set in the static plug-in, so it is cleared for the tests that
                // follow.
                Reset("_applied", false);
            }
        }

        [Fact]
        public void AMissingCatalogueIsWarnedAboutAndTriedAgain()
        {
            string away = _addsJson + ".away";
            File.Move(_addsJson, away);
            Reset("_cat", null);
            try
            {
                var target = Target("Boar", Heightmap.Biome.Meadows, 15);
                string log = Host.Logged(() =>
                {
                    Assert.False(BountyAddsPlugin.TryApply(false));
                    Assert.False(BountyAddsPlugin.TryApply(false));
                });
                // Each of the two failed tries warns, so the warning is repeated rather than given
                // once.
                Assert.Equal(2, Regex.Matches(log, Regex.Escape("[Warning: BountiesReworked] adds.json missing: " + _addsJson)).Count);
                File.Move(away, _addsJson);
                // With the file back, the next try loads it and Boar gets its adds.
                BountyAddsPlugin.TryApply(false);
                Assert.Equal("2x Boar", Adds(target));
            }
            finally
            {
                // Puts the file back if an assertion failed before the move above.
                if (File.Exists(away)) File.Move(away, _addsJson);
            }
        }
    }
}
