using System;
using System.IO;
using Meltemex.Example;
using UnityEngine;
using Xunit;

// Both plug-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meltemex.Tests
{
    /// <summary>
    /// Loads the plug-ins once for the whole run, as the example's host does, on a config folder
    /// that holds a copy of the scale rules and a .cfg written before start. What they log is kept.
    /// </summary>
    internal static class Host
    {
        public static readonly string ConfigPath = Path.Combine(Path.GetTempPath(), "meltemex-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string AddsCfg = Path.Combine(ConfigPath, "meltemex.bounties.adds.cfg");
        private static readonly StringWriter _log = new StringWriter();

        /// <summary>What the plug-ins logged while they loaded.</summary>
        public static readonly string LoadLog;

        static Host()
        {
            Directory.CreateDirectory(ConfigPath);
            File.WriteAllText(Path.Combine(ConfigPath, "Meltemex.BountyScale.json"), @"[
  { ""id"": ""cfg-troll-bf"", ""biome"": ""BlackForest"", ""prefab"": ""Troll"", ""level"": 3, ""healthMul"": 1.5, ""damageMul"": 2 },
  { ""id"": ""cfg-troll"", ""biome"": """", ""prefab"": ""Troll"", ""level"": 2, ""healthMul"": 1.25, ""damageMul"": 1.5 },
  { ""id"": ""cfg-boar-swamp"", ""biome"": ""Swamp"", ""prefab"": ""Boar"", ""level"": 4, ""healthMul"": 2, ""damageMul"": 2 },
  { ""id"": ""cfg-player"", ""biome"": """", ""prefab"": ""Player"", ""level"": 5, ""healthMul"": 2, ""damageMul"": 2 }
]");
            File.WriteAllText(AddsCfg, "[General]\nBoss Enabled = false\n\n[Boss Bounties - Meadows]\nEikthyr #1 Coins = 999\n");
            Console.SetOut(_log);
            Game.Load(ConfigPath);
            LoadLog = _log.ToString();
        }

        /// <summary>The plug-ins are loaded once this has run.</summary>
        public static void Load() { }

        /// <summary>Spawns a creature as the example does and runs the frame in which it starts.</summary>
        public static Character Started(string prefab, Heightmap.Biome biome, float health = 100f)
        {
            var character = Game.Spawn(prefab, biome, health);
            MonoBehaviour.RunFrame();
            return character;
        }

        /// <summary>What the plug-ins log while the action runs.</summary>
        public static string Logged(Action action)
        {
            int from = _log.GetStringBuilder().Length;
            action();
            return _log.ToString().Substring(from);
        }
    }
}
