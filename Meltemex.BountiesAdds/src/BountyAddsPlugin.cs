/*
 * Fills the empty add lists of another mod's bounty definitions from an adds.json catalogue, and
 * binds per-bounty Enabled, Coins and Adds config entries. The bounty types are reached only by
 * reflection, through member names such as TargetID, Biome, RewardCoins and Adds. Awake binds the
 * config and applies Harmony patches. Update then calls TryApply every two seconds. Each pass
 * reads the catalogue once, searches loaded assemblies for the live target list, and gives each
 * entry without adds a reflected list built from the closest catalogue entry. Static state is kept
 * across passes: _applied, _cat and the boss and normal toggles.
 */
using BepInEx;
using BepInEx.Logging;
using UnityEngine;
using HarmonyLib;
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using BepInEx.Configuration;

namespace Meltemex.BountiesAdds
{
    /// <summary>
    /// These are hard dependencies. BepInEx does not load this plugin unless both are present, and
    /// loads it after them.
    /// </summary>
    [BepInDependency("meltemex.mod.bounties.reworked", BepInDependency.DependencyFlags.HardDependency)]
    [BepInDependency("randyknapp.mods.epicloot", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class BountyAddsPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Also used as the Harmony id in Awake.
        /// </summary>
        public const string PluginGUID = "meltemex.bounties.adds";
        /// <summary>
        /// Passed to the BepInPlugin attribute and printed at the start of Awake's load message;
        /// the Harmony id comes from PluginGUID instead.
        /// </summary>
        public const string PluginName = "BountiesReworked";
        /// <summary>
        /// Printed in Awake's load message after a "v" prefix, so the line reads as the name, then
        /// " v", then this value, then " loaded.".
        /// </summary>
        public const string PluginVersion = "1.0.2";
        /// <summary>
        /// Static so the static helpers can log. It stays null until Awake assigns it, which is why
        /// every use outside Awake tests it first.
        /// </summary>
        internal static ManualLogSource Log;
        /// <summary>
        /// Path of adds.json next to this plugin's DLL; set in Awake.
        /// </summary>
        static string _jsonPath;
        /// <summary>
        /// Once true, no more passes run for the rest of the session.
        /// </summary>
        static bool _applied;
        /// <summary>
        /// Null until adds.json is first read. Empty when the file had no entries with adds.
        /// </summary>
        static List<CatEntry> _cat;
        /// <summary>
        /// Unscaled time of the next allowed attempt.
        /// </summary>
        float _next;
        /// <summary>
        /// Counts attempts started by Update, failed ones included. It picks the verbose attempts
        /// and the single warning at attempt 45. It is never reset, so each attempt number is
        /// reached only once per plugin instance.
        /// </summary>
        int _tries;

        // Отключить все боссовые / обычные bounty
        private static ConfigEntry<bool> _bossesEnabled;
        /// <summary>
        /// BestMatch reads both toggles through .Value on every pass rather than caching them, so
        /// the value read is whatever the entry holds at the moment of that pass.
        /// </summary>
        private static ConfigEntry<bool> _normalsEnabled;

        // Per-bounty config
        private static Dictionary<string, ConfigEntry<bool>> _bountyEnabled = new Dictionary<string, ConfigEntry<bool>>();
        /// <summary>
        /// Uses the same keys as _bountyEnabled. Every Coins binding in SetupConfig directly
        /// follows an Enabled binding with the same key string.
        /// </summary>
        private static Dictionary<string, ConfigEntry<int>> _bountyCoins = new Dictionary<string, ConfigEntry<int>>();
        /// <summary>
        /// Holds only bounties that got an Adds binding in SetupConfig, so its key set is a subset
        /// of the keys in _bountyEnabled and _bountyCoins.
        /// </summary>
        private static Dictionary<string, ConfigEntry<string>> _bountyAdds = new Dictionary<string, ConfigEntry<string>>();

        // Доступ к конфигурации
        public static ConfigEntry<bool> BossesEnabled => _bossesEnabled;
        /// <summary>
        /// Both toggle properties return null until Awake has run SetupConfig, because they only
        /// expose the static fields.
        /// </summary>
        public static ConfigEntry<bool> NormalsEnabled => _normalsEnabled;
        /// <summary>
        /// These properties return the static dictionaries themselves. A caller that adds or
        /// removes keys through them changes what every other reader of the same property sees.
        /// </summary>
        public static Dictionary<string, ConfigEntry<bool>> BountyEnabled => _bountyEnabled;
        public static Dictionary<string, ConfigEntry<int>> BountyCoins => _bountyCoins;
        public static Dictionary<string, ConfigEntry<string>> BountyAdds => _bountyAdds;

        /// <summary>
        /// Runs once when BepInEx creates the plugin component. Log is set first so every later
        /// step can use it. _jsonPath is set before the first Update, whose TryApply call reads it.
        /// </summary>
        void Awake()
        {
            // Logger is the plugin's own BepInEx log source. Copying it into a static field lets
            // the static helpers write to it.
            Log = Logger;
            // GetDirectoryName returns null for a root path. "." then resolves against the working
            // directory.
            _jsonPath = Path.Combine(Path.GetDirectoryName(Info.Location) ?? ".", "adds.json");
            // Binding creates any entry that is missing from the plugin's config file, with its
            // default value. Values already saved in the file are kept and returned instead.
            SetupConfig();
            // PatchAll applies every Harmony patch class in this assembly under PluginGUID.
            new Harmony(PluginGUID).PatchAll();
            // Reached only if the steps above did not throw. An exception from SetupConfig or
            // PatchAll leaves Awake before this line, so the message never appears.
            Log.LogInfo(PluginName + " v" + PluginVersion + " loaded.");
        }

        /// <summary>
        /// Polls every 2 seconds until TryApply succeeds, because the target list belongs to
        /// another mod and appears at an unknown time after startup. Unscaled time keeps the
        /// polling going when timeScale is 0.
        /// </summary>
        void Update()
        {
            // Early exit. After locking, each frame costs one static read and nothing more.
            if (_applied) return;
            // Between attempts the frame exits here, so TryApply runs at most once per 2 seconds
            // of real time, whatever the frame rate.
            if (Time.unscaledTime < _next) return;
            // _next starts at 0, so the first attempt runs on the first frame.
            _next = Time.unscaledTime + 2f;
            // Incremented before TryApply is called, so the first attempt is number 1. That is
            // what the verbose test below expects.
            _tries++;
            // Detailed logging happens only on attempts 1 to 3, 10 and 20, so a long wait does not
            // flood the log.
            bool verbose = _tries <= 3 || _tries == 10 || _tries == 20;
            // A successful pass returns here, before the warning check. A success on attempt 45
            // therefore never logs the warning.
            if (TryApply(verbose)) return;
            // 45 attempts at 2-second spacing is about 90 seconds. The warning is logged once, and
            // polling continues after it.
            if (_tries == 45 && Log != null) Log.LogWarning("Adds: no bounty target list found after 90s.");
        }

        /// <summary>
        /// Binds an Enabled and a Coins entry for each bounty, and an Adds entry for most.
        /// Dictionary keys follow TargetID_Biome_Coins_Index: "Eikthyr_Meadows_120_0" defaults to
        /// 120 coins. Assigning an existing dictionary key replaces the earlier entry. BepInEx
        /// returns the existing entry when a section and key pair is bound again, and ignores the
        /// new default.
        /// </summary>
        void SetupConfig()
        {
            // Blanket toggles (require restart)
            _bossesEnabled = Config.Bind("General", "Boss Enabled", true,
                "Enable or disable all boss bounty adds. Changes apply after restart.");
            // BepInEx finds an entry by its section and key text. Renaming "Normal Enabled" would
            // bind a fresh entry at its default, and the value the user saved under the old key
            // would no longer be read.
            _normalsEnabled = Config.Bind("General", "Normal Enabled", true,
                "Enable or disable all normal bounty adds. Changes apply after restart.");

            // --- Per-bounty config (generated) ---
            Config.Bind("Boss Bounties - Meadows", "1 (Meadows) general enabled", true,
                new ConfigDescription("Enable all in Meadows.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // Each bounty binds up to three entries in one section: Enabled, Coins and Adds. Their
            // key text carries a display name and a #n label. The dictionary key is a separate
            // literal and is not built from that key text.
            _bountyEnabled["Eikthyr_Meadows_120_0"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            // Bound as int, so BepInEx stores and parses this value as an integer. The coin figure
            // inside the dictionary key stays 120 even after the user changes this value.
            _bountyCoins["Eikthyr_Meadows_120_0"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #1 Coins", 120,
                new ConfigDescription("Coin reward for this bounty."));
            // Adds values are comma-separated count and prefab pairs, such as "5x Boar, 5x Neck".
            _bountyAdds["Eikthyr_Meadows_120_0"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #1 Adds", "2x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // Only the _1 suffix keeps this key apart from Eikthyr_Meadows_120_0, since both share
            // target, biome and coins. Without the suffix, this assignment would replace the
            // earlier entry in the dictionary.
            _bountyEnabled["Eikthyr_Meadows_120_1"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Eikthyr_Meadows_120_1"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #2 Coins", 120,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Eikthyr_Meadows_120_1"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #2 Adds", "5x Boar, 5x Neck",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // The coin figure in each key follows its default, here 160 against 120 above. Two
            // keys for one target can therefore differ by coins as well as by index.
            _bountyEnabled["Eikthyr_Meadows_160_2"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Eikthyr_Meadows_160_2"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #3 Coins", 160,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Eikthyr_Meadows_160_2"] = Config.Bind("Boss Bounties - Meadows", "Eikthyr #3 Adds", "5x Boar, 5x Neck, 2x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // Every key in this section starts with gd_king. BestMatch counts that exact id as a
            // boss, and TidEq treats it as equal to any id containing Elder.
            Config.Bind("Boss Bounties - BlackForest", "1 (BlackForest) general enabled", true,
                new ConfigDescription("Enable all in BlackForest.", null, new ConfigurationManagerAttributes { Order = 0 }));
            _bountyEnabled["gd_king_Meadows_195_0"] = Config.Bind("Boss Bounties - BlackForest", "Elder #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["gd_king_Meadows_195_0"] = Config.Bind("Boss Bounties - BlackForest", "Elder #1 Coins", 195,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["gd_king_Meadows_195_0"] = Config.Bind("Boss Bounties - BlackForest", "Elder #1 Adds", "1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["gd_king_Meadows_215_1"] = Config.Bind("Boss Bounties - BlackForest", "Elder #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["gd_king_Meadows_215_1"] = Config.Bind("Boss Bounties - BlackForest", "Elder #2 Coins", 215,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["gd_king_Meadows_215_1"] = Config.Bind("Boss Bounties - BlackForest", "Elder #2 Adds", "2x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["gd_king_Meadows_215_2"] = Config.Bind("Boss Bounties - BlackForest", "Elder #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["gd_king_Meadows_215_2"] = Config.Bind("Boss Bounties - BlackForest", "Elder #3 Coins", 215,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["gd_king_Meadows_215_2"] = Config.Bind("Boss Bounties - BlackForest", "Elder #3 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["gd_king_Meadows_245_3"] = Config.Bind("Boss Bounties - BlackForest", "Elder #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["gd_king_Meadows_245_3"] = Config.Bind("Boss Bounties - BlackForest", "Elder #4 Coins", 245,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["gd_king_Meadows_245_3"] = Config.Bind("Boss Bounties - BlackForest", "Elder #4 Adds", "1x gd_king, 1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["gd_king_Plains_100_4"] = Config.Bind("Boss Bounties - BlackForest", "Elder #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["gd_king_Plains_100_4"] = Config.Bind("Boss Bounties - BlackForest", "Elder #5 Coins", 100,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["gd_king_Plains_100_4"] = Config.Bind("Boss Bounties - BlackForest", "Elder #5 Adds", "2x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - Swamp", "1 (Swamp) general enabled", true,
                new ConfigDescription("Enable all in Swamp.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // Bonemass is another exact id in BestMatch's boss list. Live entries with that id
            // follow the Boss Enabled toggle, whichever config section the keys below sit in.
            _bountyEnabled["Bonemass_Swamp_210_0"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Swamp_210_0"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #1 Coins", 210,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Swamp_210_0"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #1 Adds", "1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Swamp_220_1"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Swamp_220_1"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #2 Coins", 220,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Swamp_220_1"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #2 Adds", "2x Draugr_Elite",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Swamp_230_2"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Swamp_230_2"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #3 Coins", 230,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Swamp_230_2"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #3 Adds", "2x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // Bonemass_Swamp_220_3 repeats the 220 coins of Bonemass_Swamp_220_1. Only the index
            // suffix keeps the two keys distinct.
            _bountyEnabled["Bonemass_Swamp_220_3"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Swamp_220_3"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #4 Coins", 220,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Swamp_220_3"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #4 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Swamp_250_4"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Swamp_250_4"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #5 Coins", 250,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Swamp_250_4"] = Config.Bind("Boss Bounties - Swamp", "Bonemass #5 Adds", "1x Eikthyr, 1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - Mountain", "1 (Mountain) general enabled", true,
                new ConfigDescription("Enable all in Mountain.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // The dictionary keys use the id Dragon, and the name Moder appears only in the config
            // key text. TidEq lets the id Dragon match any id containing Moder.
            _bountyEnabled["Dragon_Mountain_240_0"] = Config.Bind("Boss Bounties - Mountain", "Moder #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_240_0"] = Config.Bind("Boss Bounties - Mountain", "Moder #1 Coins", 240,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_240_0"] = Config.Bind("Boss Bounties - Mountain", "Moder #1 Adds", "2x Hatchling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Mountain_240_1"] = Config.Bind("Boss Bounties - Mountain", "Moder #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_240_1"] = Config.Bind("Boss Bounties - Mountain", "Moder #2 Coins", 240,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_240_1"] = Config.Bind("Boss Bounties - Mountain", "Moder #2 Adds", "1x StoneGolem",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Mountain_260_2"] = Config.Bind("Boss Bounties - Mountain", "Moder #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_260_2"] = Config.Bind("Boss Bounties - Mountain", "Moder #3 Coins", 260,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_260_2"] = Config.Bind("Boss Bounties - Mountain", "Moder #3 Adds", "4x Hatchling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Mountain_260_3"] = Config.Bind("Boss Bounties - Mountain", "Moder #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_260_3"] = Config.Bind("Boss Bounties - Mountain", "Moder #4 Coins", 260,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_260_3"] = Config.Bind("Boss Bounties - Mountain", "Moder #4 Adds", "3x Draugr_Ranged",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Mountain_250_4"] = Config.Bind("Boss Bounties - Mountain", "Moder #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_250_4"] = Config.Bind("Boss Bounties - Mountain", "Moder #5 Coins", 250,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_250_4"] = Config.Bind("Boss Bounties - Mountain", "Moder #5 Adds", "1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Mountain_290_5"] = Config.Bind("Boss Bounties - Mountain", "Moder #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Mountain_290_5"] = Config.Bind("Boss Bounties - Mountain", "Moder #6 Coins", 290,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Mountain_290_5"] = Config.Bind("Boss Bounties - Mountain", "Moder #6 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - Plains", "1 (Plains) general enabled", true,
                new ConfigDescription("Enable all in Plains.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // "Moder #1 Enabled" was also bound under the Mountain section. BepInEx tells entries
            // apart by section and key together, so this is a second, separate entry.
            _bountyEnabled["Dragon_Plains_230_0"] = Config.Bind("Boss Bounties - Plains", "Moder #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Plains_230_0"] = Config.Bind("Boss Bounties - Plains", "Moder #1 Coins", 230,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Plains_230_0"] = Config.Bind("Boss Bounties - Plains", "Moder #1 Adds", "2x Hatchling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Plains_300_1"] = Config.Bind("Boss Bounties - Plains", "Moder #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Plains_300_1"] = Config.Bind("Boss Bounties - Plains", "Moder #2 Coins", 300,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Plains_300_1"] = Config.Bind("Boss Bounties - Plains", "Moder #2 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Dragon_Plains_400_2"] = Config.Bind("Boss Bounties - Plains", "Moder #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Dragon_Plains_400_2"] = Config.Bind("Boss Bounties - Plains", "Moder #3 Coins", 400,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Dragon_Plains_400_2"] = Config.Bind("Boss Bounties - Plains", "Moder #3 Adds", "1x Bonemass",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Plains_400_3"] = Config.Bind("Boss Bounties - Plains", "Bonemass #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Plains_400_3"] = Config.Bind("Boss Bounties - Plains", "Bonemass #4 Coins", 400,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Plains_400_3"] = Config.Bind("Boss Bounties - Plains", "Bonemass #4 Adds", "1x Dragon",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Plains_350_4"] = Config.Bind("Boss Bounties - Plains", "Bonemass #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Plains_350_4"] = Config.Bind("Boss Bounties - Plains", "Bonemass #5 Coins", 350,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Plains_350_4"] = Config.Bind("Boss Bounties - Plains", "Bonemass #5 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Plains_370_5"] = Config.Bind("Boss Bounties - Plains", "Bonemass #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Plains_370_5"] = Config.Bind("Boss Bounties - Plains", "Bonemass #6 Coins", 370,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Plains_370_5"] = Config.Bind("Boss Bounties - Plains", "Bonemass #6 Adds", "1x gd_king, 1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Bonemass_Plains_550_6"] = Config.Bind("Boss Bounties - Plains", "Bonemass #7 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Bonemass_Plains_550_6"] = Config.Bind("Boss Bounties - Plains", "Bonemass #7 Coins", 550,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Bonemass_Plains_550_6"] = Config.Bind("Boss Bounties - Plains", "Bonemass #7 Adds", "1x gd_king, 1x Dragon",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // The keys use GoblinKing while the config text says Yagluth. In TidEq, only an id
            // exactly equal to GoblinKing aliases ids that contain Yagluth.
            _bountyEnabled["GoblinKing_Plains_580_7"] = Config.Bind("Boss Bounties - Plains", "Yagluth #8 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_580_7"] = Config.Bind("Boss Bounties - Plains", "Yagluth #8 Coins", 580,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_580_7"] = Config.Bind("Boss Bounties - Plains", "Yagluth #8 Adds", "1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_650_8"] = Config.Bind("Boss Bounties - Plains", "Yagluth #9 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_650_8"] = Config.Bind("Boss Bounties - Plains", "Yagluth #9 Coins", 650,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_650_8"] = Config.Bind("Boss Bounties - Plains", "Yagluth #9 Adds", "1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_850_9"] = Config.Bind("Boss Bounties - Plains", "Yagluth #10 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_850_9"] = Config.Bind("Boss Bounties - Plains", "Yagluth #10 Coins", 850,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_850_9"] = Config.Bind("Boss Bounties - Plains", "Yagluth #10 Adds", "1x Bonemass",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_850_10"] = Config.Bind("Boss Bounties - Plains", "Yagluth #11 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_850_10"] = Config.Bind("Boss Bounties - Plains", "Yagluth #11 Coins", 850,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_850_10"] = Config.Bind("Boss Bounties - Plains", "Yagluth #11 Adds", "1x Dragon",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // GoblinKing_Plains_1050_11 and the next key, GoblinKing_Plains_1050_12, share the
            // default 1050 coins, so the trailing index alone keeps them apart.
            _bountyEnabled["GoblinKing_Plains_1050_11"] = Config.Bind("Boss Bounties - Plains", "Yagluth #12 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_1050_11"] = Config.Bind("Boss Bounties - Plains", "Yagluth #12 Coins", 1050,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_1050_11"] = Config.Bind("Boss Bounties - Plains", "Yagluth #12 Adds", "1x Dragon, 1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_1050_12"] = Config.Bind("Boss Bounties - Plains", "Yagluth #13 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_1050_12"] = Config.Bind("Boss Bounties - Plains", "Yagluth #13 Coins", 1050,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_1050_12"] = Config.Bind("Boss Bounties - Plains", "Yagluth #13 Adds", "1x Bonemass, 1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_1250_13"] = Config.Bind("Boss Bounties - Plains", "Yagluth #14 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_1250_13"] = Config.Bind("Boss Bounties - Plains", "Yagluth #14 Coins", 1250,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_1250_13"] = Config.Bind("Boss Bounties - Plains", "Yagluth #14 Adds", "1x Dragon, 1x Bonemass",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_1300_14"] = Config.Bind("Boss Bounties - Plains", "Yagluth #15 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_1300_14"] = Config.Bind("Boss Bounties - Plains", "Yagluth #15 Coins", 1300,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_1300_14"] = Config.Bind("Boss Bounties - Plains", "Yagluth #15 Adds", "1x Dragon, 1x Bonemass, 1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_1450_15"] = Config.Bind("Boss Bounties - Plains", "Yagluth #16 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_1450_15"] = Config.Bind("Boss Bounties - Plains", "Yagluth #16 Coins", 1450,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_1450_15"] = Config.Bind("Boss Bounties - Plains", "Yagluth #16 Adds", "1x Dragon, 1x Bonemass, 1x gd_king",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_Plains_2050_16"] = Config.Bind("Boss Bounties - Plains", "Yagluth #17 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_Plains_2050_16"] = Config.Bind("Boss Bounties - Plains", "Yagluth #17 Coins", 2050,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_Plains_2050_16"] = Config.Bind("Boss Bounties - Plains", "Yagluth #17 Adds", "1x Dragon, 1x Bonemass, 1x gd_king, 1x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - Mistlands", "1 (Mistlands) general enabled", true,
                new ConfigDescription("Enable all in Mistlands.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // Eikthyr_Mistlands_90_0 and Eikthyr_Meadows_120_0 share a target, but the biome and
            // coin parts of the key keep them apart.
            _bountyEnabled["Eikthyr_Mistlands_90_0"] = Config.Bind("Boss Bounties - Mistlands", "Eikthyr #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Eikthyr_Mistlands_90_0"] = Config.Bind("Boss Bounties - Mistlands", "Eikthyr #1 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Eikthyr_Mistlands_90_0"] = Config.Bind("Boss Bounties - Mistlands", "Eikthyr #1 Adds", "5x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // SeekerQueen is in BestMatch's boss list, so live entries with this exact id follow
            // the Boss Enabled toggle rather than Normal Enabled.
            _bountyEnabled["SeekerQueen_Mistlands_90_1"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["SeekerQueen_Mistlands_90_1"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #2 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["SeekerQueen_Mistlands_90_1"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #2 Adds", "5x Eikthyr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["SeekerQueen_Mistlands_90_2"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["SeekerQueen_Mistlands_90_2"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #3 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["SeekerQueen_Mistlands_90_2"] = Config.Bind("Boss Bounties - Mistlands", "Seeker Queen #3 Adds", "1x Bonemass",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - Ashlands", "1 (Ashlands) general enabled", true,
                new ConfigDescription("Enable all in Ashlands.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // These keys spell the biome AshLands while the section name says Ashlands. Dictionary
            // lookups on these maps compare strings with case, so a lookup must use the AshLands
            // spelling.
            _bountyEnabled["GoblinKing_AshLands_2070_0"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_AshLands_2070_0"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #1 Coins", 2070,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_AshLands_2070_0"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #1 Adds", "6x Surtling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_AshLands_2070_1"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_AshLands_2070_1"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #2 Coins", 2070,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_AshLands_2070_1"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #2 Adds", "2x GoblinBrute, 1x GoblinArcher, 2x Goblin, 2x GoblinShaman",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_AshLands_2070_2"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_AshLands_2070_2"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #3 Coins", 2070,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_AshLands_2070_2"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #3 Adds", "2x GoblinArcher, 1x Goblin, 2x GoblinShaman",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_AshLands_2070_3"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_AshLands_2070_3"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #4 Coins", 2070,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_AshLands_2070_3"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #4 Adds", "2x GoblinArcher, 2x Goblin, 1x GoblinShaman",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinKing_AshLands_2070_4"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinKing_AshLands_2070_4"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #5 Coins", 2070,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinKing_AshLands_2070_4"] = Config.Bind("Boss Bounties - Ashlands", "Yagluth #5 Adds", "3x GoblinBrute, 1x GoblinShaman",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Boss Bounties - DeepNorth", "1 (DeepNorth) general enabled", true,
                new ConfigDescription("Enable all in DeepNorth.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // The first four FrozenKing keys share biome DeepNorth and coins 2080. They differ
            // only in the trailing index, from _0 to _3.
            _bountyEnabled["FrozenKing_DeepNorth_2080_0"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_2080_0"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #1 Coins", 2080,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FrozenKing_DeepNorth_2080_0"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #1 Adds", "1x FrozenKing",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["FrozenKing_DeepNorth_2080_1"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            // FrozenKing #2 gets Enabled and Coins but no Adds entry, so BountyAdds has no key for
            // it. Readers must use TryGetValue. The same holds for others, such as Troll #6 and
            // Barka #1.
            _bountyCoins["FrozenKing_DeepNorth_2080_1"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #2 Coins", 2080,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["FrozenKing_DeepNorth_2080_2"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_2080_2"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #3 Coins", 2080,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FrozenKing_DeepNorth_2080_2"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #3 Adds", "2x StoneGolem",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["FrozenKing_DeepNorth_2080_3"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_2080_3"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #4 Coins", 2080,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FrozenKing_DeepNorth_2080_3"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #4 Adds", "4x Dragon",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["FrozenKing_DeepNorth_2400_4"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_2400_4"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #5 Coins", 2400,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["FrozenKing_DeepNorth_2800_5"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_2800_5"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #6 Coins", 2800,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FrozenKing_DeepNorth_2800_5"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #6 Adds", "2x JotunWarrior, 1x JotunWitch",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["FrozenKing_DeepNorth_3200_6"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #7 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FrozenKing_DeepNorth_3200_6"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #7 Coins", 3200,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FrozenKing_DeepNorth_3200_6"] = Config.Bind("Boss Bounties - DeepNorth", "FrozenKing #7 Adds", "2x Barka",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // Fader is the last boss id bound here and is also in BestMatch's boss list. Its
            // default of 7500 coins is the largest Coins default in this method.
            _bountyEnabled["Fader_DeepNorth_7500_7"] = Config.Bind("Boss Bounties - DeepNorth", "Fader #8 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Fader_DeepNorth_7500_7"] = Config.Bind("Boss Bounties - DeepNorth", "Fader #8 Coins", 7500,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Fader_DeepNorth_7500_7"] = Config.Bind("Boss Bounties - DeepNorth", "Fader #8 Adds", "5x Dragon",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // From here on, section names begin with "Normal -". None of the ids below is in
            // BestMatch's boss list, so live entries with these ids follow the Normal Enabled
            // toggle.
            Config.Bind("Normal - Meadows", "1 (Meadows) general enabled", true,
                new ConfigDescription("Enable all in Meadows.", null, new ConfigurationManagerAttributes { Order = 0 }));
            _bountyEnabled["Boar_Meadows_15_0"] = Config.Bind("Normal - Meadows", "Boar #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Boar_Meadows_15_0"] = Config.Bind("Normal - Meadows", "Boar #1 Coins", 15,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Boar_Meadows_15_0"] = Config.Bind("Normal - Meadows", "Boar #1 Adds", "2x Boar",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Neck_Meadows_15_1"] = Config.Bind("Normal - Meadows", "Neck #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Neck_Meadows_15_1"] = Config.Bind("Normal - Meadows", "Neck #2 Coins", 15,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Neck_Meadows_15_1"] = Config.Bind("Normal - Meadows", "Neck #2 Adds", "2x Neck",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // The target part of a key may itself contain underscores. Here the target is
            // Skeleton_Poison, then biome Meadows, coins 30 and index 2, so splitting the key at
            // every underscore does not recover its parts.
            _bountyEnabled["Skeleton_Poison_Meadows_30_2"] = Config.Bind("Normal - Meadows", "Skeleton_Poison #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Poison_Meadows_30_2"] = Config.Bind("Normal - Meadows", "Skeleton_Poison #3 Coins", 30,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Poison_Meadows_30_2"] = Config.Bind("Normal - Meadows", "Skeleton_Poison #3 Adds", "4x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Skeleton_Meadows_25_3"] = Config.Bind("Normal - Meadows", "Skeleton #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Meadows_25_3"] = Config.Bind("Normal - Meadows", "Skeleton #4 Coins", 25,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Meadows_25_3"] = Config.Bind("Normal - Meadows", "Skeleton #4 Adds", "3x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - BlackForest", "1 (BlackForest) general enabled", true,
                new ConfigDescription("Enable all in BlackForest.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // Greydwarf_Shaman_Meadows_25_0 and Greydwarf_Shaman_Meadows_35_2, bound further down,
            // share target and biome. Their coin figures already differ, and the index adds a
            // second distinction.
            _bountyEnabled["Greydwarf_Shaman_Meadows_25_0"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Greydwarf_Shaman_Meadows_25_0"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #1 Coins", 25,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Greydwarf_Shaman_Meadows_25_0"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #1 Adds", "4x Greyling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Greydwarf_Elite_Meadows_100_1"] = Config.Bind("Normal - BlackForest", "Greydwarf_Elite #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Greydwarf_Elite_Meadows_100_1"] = Config.Bind("Normal - BlackForest", "Greydwarf_Elite #2 Coins", 100,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Greydwarf_Elite_Meadows_100_1"] = Config.Bind("Normal - BlackForest", "Greydwarf_Elite #2 Adds", "2x Greydwarf_Shaman, 4x Greydwarf, 5x Greyling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Greydwarf_Shaman_Meadows_35_2"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Greydwarf_Shaman_Meadows_35_2"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #3 Coins", 35,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Greydwarf_Shaman_Meadows_35_2"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman #3 Adds", "3x Greydwarf",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Greydwarf_Shaman_Frozen_DeepNorth_740_3"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman_Frozen #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Greydwarf_Shaman_Frozen_DeepNorth_740_3"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman_Frozen #4 Coins", 740,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Greydwarf_Shaman_Frozen_DeepNorth_740_3"] = Config.Bind("Normal - BlackForest", "Greydwarf_Shaman_Frozen #4 Adds", "4x Greydwarf_Frozen",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Greydwarf_Frozen_DeepNorth_680_4"] = Config.Bind("Normal - BlackForest", "Greydwarf_Frozen #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Greydwarf_Frozen_DeepNorth_680_4"] = Config.Bind("Normal - BlackForest", "Greydwarf_Frozen #5 Coins", 680,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Greydwarf_Frozen_DeepNorth_680_4"] = Config.Bind("Normal - BlackForest", "Greydwarf_Frozen #5 Adds", "3x Greydwarf_Frozen",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Troll_BlackForest_55_5"] = Config.Bind("Normal - BlackForest", "Troll #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Troll_BlackForest_55_5"] = Config.Bind("Normal - BlackForest", "Troll #6 Coins", 55,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["Troll_BlackForest_90_6"] = Config.Bind("Normal - BlackForest", "Troll #7 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Troll_BlackForest_90_6"] = Config.Bind("Normal - BlackForest", "Troll #7 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Troll_BlackForest_90_6"] = Config.Bind("Normal - BlackForest", "Troll #7 Adds", "3x Greydwarf",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - Swamp", "1 (Swamp) general enabled", true,
                new ConfigDescription("Enable all in Swamp.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // BlobElite_Swamp_45_0 to _7 all default to 45 coins except _3, which has 50. For most
            // of these keys the trailing index is the only distinguishing part.
            _bountyEnabled["BlobElite_Swamp_45_0"] = Config.Bind("Normal - Swamp", "BlobElite #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_0"] = Config.Bind("Normal - Swamp", "BlobElite #1 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_0"] = Config.Bind("Normal - Swamp", "BlobElite #1 Adds", "2x Blob",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_1"] = Config.Bind("Normal - Swamp", "BlobElite #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_1"] = Config.Bind("Normal - Swamp", "BlobElite #2 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_1"] = Config.Bind("Normal - Swamp", "BlobElite #2 Adds", "1x Blob, 1x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_2"] = Config.Bind("Normal - Swamp", "BlobElite #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_2"] = Config.Bind("Normal - Swamp", "BlobElite #3 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_2"] = Config.Bind("Normal - Swamp", "BlobElite #3 Adds", "2x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_50_3"] = Config.Bind("Normal - Swamp", "BlobElite #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_50_3"] = Config.Bind("Normal - Swamp", "BlobElite #4 Coins", 50,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_50_3"] = Config.Bind("Normal - Swamp", "BlobElite #4 Adds", "2x Skeleton, 1x Skeleton_Poison",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_4"] = Config.Bind("Normal - Swamp", "BlobElite #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_4"] = Config.Bind("Normal - Swamp", "BlobElite #5 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_4"] = Config.Bind("Normal - Swamp", "BlobElite #5 Adds", "2x Ghost",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_5"] = Config.Bind("Normal - Swamp", "BlobElite #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_5"] = Config.Bind("Normal - Swamp", "BlobElite #6 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_5"] = Config.Bind("Normal - Swamp", "BlobElite #6 Adds", "2x Draugr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_6"] = Config.Bind("Normal - Swamp", "BlobElite #7 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_6"] = Config.Bind("Normal - Swamp", "BlobElite #7 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_6"] = Config.Bind("Normal - Swamp", "BlobElite #7 Adds", "2x Draugr_Ranged",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["BlobElite_Swamp_45_7"] = Config.Bind("Normal - Swamp", "BlobElite #8 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobElite_Swamp_45_7"] = Config.Bind("Normal - Swamp", "BlobElite #8 Coins", 45,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobElite_Swamp_45_7"] = Config.Bind("Normal - Swamp", "BlobElite #8 Adds", "1x Draugr, 1x Draugr_Ranged",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Surtling_Swamp_40_8"] = Config.Bind("Normal - Swamp", "Surtling #9 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Surtling_Swamp_40_8"] = Config.Bind("Normal - Swamp", "Surtling #9 Coins", 40,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Surtling_Swamp_40_8"] = Config.Bind("Normal - Swamp", "Surtling #9 Adds", "2x Surtling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Wraith_Swamp_80_9"] = Config.Bind("Normal - Swamp", "Wraith #10 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Wraith_Swamp_80_9"] = Config.Bind("Normal - Swamp", "Wraith #10 Coins", 80,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Wraith_Swamp_80_9"] = Config.Bind("Normal - Swamp", "Wraith #10 Adds", "2x Ghost",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Draugr_Elite_Swamp_90_10"] = Config.Bind("Normal - Swamp", "Draugr_Elite #11 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Draugr_Elite_Swamp_90_10"] = Config.Bind("Normal - Swamp", "Draugr_Elite #11 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Draugr_Elite_Swamp_90_10"] = Config.Bind("Normal - Swamp", "Draugr_Elite #11 Adds", "3x Draugr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Draugr_Elite_Swamp_90_11"] = Config.Bind("Normal - Swamp", "Draugr_Elite #12 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Draugr_Elite_Swamp_90_11"] = Config.Bind("Normal - Swamp", "Draugr_Elite #12 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Draugr_Elite_Swamp_90_11"] = Config.Bind("Normal - Swamp", "Draugr_Elite #12 Adds", "2x Draugr_Ranged, 1x Draugr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Draugr_Elite_Swamp_90_12"] = Config.Bind("Normal - Swamp", "Draugr_Elite #13 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Draugr_Elite_Swamp_90_12"] = Config.Bind("Normal - Swamp", "Draugr_Elite #13 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Draugr_Elite_Swamp_90_12"] = Config.Bind("Normal - Swamp", "Draugr_Elite #13 Adds", "3x Draugr_Ranged",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Draugr_Elite_Swamp_90_13"] = Config.Bind("Normal - Swamp", "Draugr_Elite #14 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Draugr_Elite_Swamp_90_13"] = Config.Bind("Normal - Swamp", "Draugr_Elite #14 Coins", 90,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Draugr_Elite_Swamp_90_13"] = Config.Bind("Normal - Swamp", "Draugr_Elite #14 Adds", "1x Draugr_Ranged, 2x Draugr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Skeleton_Swamp_60_14"] = Config.Bind("Normal - Swamp", "Skeleton #15 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Swamp_60_14"] = Config.Bind("Normal - Swamp", "Skeleton #15 Coins", 60,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Swamp_60_14"] = Config.Bind("Normal - Swamp", "Skeleton #15 Adds", "5x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Skeleton_Poison_Swamp_70_15"] = Config.Bind("Normal - Swamp", "Skeleton_Poison #16 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Poison_Swamp_70_15"] = Config.Bind("Normal - Swamp", "Skeleton_Poison #16 Coins", 70,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Poison_Swamp_70_15"] = Config.Bind("Normal - Swamp", "Skeleton_Poison #16 Adds", "5x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Troll_Swamp_80_16"] = Config.Bind("Normal - Swamp", "Troll #17 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Troll_Swamp_80_16"] = Config.Bind("Normal - Swamp", "Troll #17 Coins", 80,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Troll_Swamp_80_16"] = Config.Bind("Normal - Swamp", "Troll #17 Adds", "2x Draugr",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - Mountain", "1 (Mountain) general enabled", true,
                new ConfigDescription("Enable all in Mountain.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // "Skeleton #1" key names are also bound in the Plains section, and the dictionary
            // keys Skeleton_Mountain_50_0 and Skeleton_Plains_60_0 differ in biome and coins.
            _bountyEnabled["Skeleton_Mountain_50_0"] = Config.Bind("Normal - Mountain", "Skeleton #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Mountain_50_0"] = Config.Bind("Normal - Mountain", "Skeleton #1 Coins", 50,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Mountain_50_0"] = Config.Bind("Normal - Mountain", "Skeleton #1 Adds", "3x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Fenring_Mountain_110_1"] = Config.Bind("Normal - Mountain", "Fenring #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Fenring_Mountain_110_1"] = Config.Bind("Normal - Mountain", "Fenring #2 Coins", 110,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Fenring_Mountain_110_1"] = Config.Bind("Normal - Mountain", "Fenring #2 Adds", "3x Wolf",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Wolf_Mountain_80_2"] = Config.Bind("Normal - Mountain", "Wolf #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Wolf_Mountain_80_2"] = Config.Bind("Normal - Mountain", "Wolf #3 Coins", 80,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Wolf_Mountain_80_2"] = Config.Bind("Normal - Mountain", "Wolf #3 Adds", "2x Wolf",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["StoneGolem_Mountain_170_3"] = Config.Bind("Normal - Mountain", "StoneGolem #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["StoneGolem_Mountain_170_3"] = Config.Bind("Normal - Mountain", "StoneGolem #4 Coins", 170,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["StoneGolem_Mountain_170_3"] = Config.Bind("Normal - Mountain", "StoneGolem #4 Adds", "2x StoneGolem",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - Plains", "1 (Plains) general enabled", true,
                new ConfigDescription("Enable all in Plains.", null, new ConfigurationManagerAttributes { Order = 0 }));
            _bountyEnabled["Skeleton_Plains_60_0"] = Config.Bind("Normal - Plains", "Skeleton #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_Plains_60_0"] = Config.Bind("Normal - Plains", "Skeleton #1 Coins", 60,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_Plains_60_0"] = Config.Bind("Normal - Plains", "Skeleton #1 Adds", "3x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Deathsquito_Plains_65_1"] = Config.Bind("Normal - Plains", "Deathsquito #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Deathsquito_Plains_65_1"] = Config.Bind("Normal - Plains", "Deathsquito #2 Coins", 65,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Deathsquito_Plains_65_1"] = Config.Bind("Normal - Plains", "Deathsquito #2 Adds", "2x Deathsquito",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinBrute_Plains_135_2"] = Config.Bind("Normal - Plains", "GoblinBrute #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinBrute_Plains_135_2"] = Config.Bind("Normal - Plains", "GoblinBrute #3 Coins", 135,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinBrute_Plains_135_2"] = Config.Bind("Normal - Plains", "GoblinBrute #3 Adds", "2x Goblin",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinBrute_Plains_195_3"] = Config.Bind("Normal - Plains", "GoblinBrute #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinBrute_Plains_195_3"] = Config.Bind("Normal - Plains", "GoblinBrute #4 Coins", 195,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinBrute_Plains_195_3"] = Config.Bind("Normal - Plains", "GoblinBrute #4 Adds", "3x Goblin",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinShaman_Plains_215_4"] = Config.Bind("Normal - Plains", "GoblinShaman #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinShaman_Plains_215_4"] = Config.Bind("Normal - Plains", "GoblinShaman #5 Coins", 215,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinShaman_Plains_215_4"] = Config.Bind("Normal - Plains", "GoblinShaman #5 Adds", "3x Goblin",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinShaman_Plains_265_5"] = Config.Bind("Normal - Plains", "GoblinShaman #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinShaman_Plains_265_5"] = Config.Bind("Normal - Plains", "GoblinShaman #6 Coins", 265,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinShaman_Plains_265_5"] = Config.Bind("Normal - Plains", "GoblinShaman #6 Adds", "1x GoblinBrute, 2x Goblin",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - Mistlands", "1 (Mistlands) general enabled", true,
                new ConfigDescription("Enable all in Mistlands.", null, new ConfigurationManagerAttributes { Order = 0 }));
            _bountyEnabled["Gjall_Mistlands_300_0"] = Config.Bind("Normal - Mistlands", "Gjall #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Gjall_Mistlands_300_0"] = Config.Bind("Normal - Mistlands", "Gjall #1 Coins", 300,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Gjall_Mistlands_300_0"] = Config.Bind("Normal - Mistlands", "Gjall #1 Adds", "3x Seeker",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["SeekerSoldier_Mistlands_250_1"] = Config.Bind("Normal - Mistlands", "Seeker Soldier #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["SeekerSoldier_Mistlands_250_1"] = Config.Bind("Normal - Mistlands", "Seeker Soldier #2 Coins", 250,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["SeekerSoldier_Mistlands_250_1"] = Config.Bind("Normal - Mistlands", "Seeker Soldier #2 Adds", "1x SeekerSoldier, 2x Seeker",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // The dictionary key says DvergerMage while the config key text says Dverger
            // Sharpshooter. Code that looks up this bounty must use the key string exactly as
            // written.
            _bountyEnabled["DvergerMage_Mistlands_280_2"] = Config.Bind("Normal - Mistlands", "Dverger Sharpshooter #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["DvergerMage_Mistlands_280_2"] = Config.Bind("Normal - Mistlands", "Dverger Sharpshooter #3 Coins", 280,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["DvergerMage_Mistlands_280_2"] = Config.Bind("Normal - Mistlands", "Dverger Sharpshooter #3 Adds", "2x DvergerMage",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Ghost_Mistlands_60_0"] = Config.Bind("Normal - Swamp", "Ghost #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Ghost_Mistlands_60_0"] = Config.Bind("Normal - Swamp", "Ghost #1 Coins", 60,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Ghost_Mistlands_60_0"] = Config.Bind("Normal - Swamp", "Ghost #1 Adds", "2x Wraith, 2x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Wraith_Mistlands_60_1"] = Config.Bind("Normal - Swamp", "Wraith #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Wraith_Mistlands_60_1"] = Config.Bind("Normal - Swamp", "Wraith #2 Coins", 60,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Wraith_Mistlands_60_1"] = Config.Bind("Normal - Swamp", "Wraith #2 Adds", "4x Ghost",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Wraith_Mistlands_60_2"] = Config.Bind("Normal - Swamp", "Wraith #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Wraith_Mistlands_60_2"] = Config.Bind("Normal - Swamp", "Wraith #3 Coins", 60,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Wraith_Mistlands_60_2"] = Config.Bind("Normal - Swamp", "Wraith #3 Adds", "2x Ghost, 2x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - Ashlands", "1 (Ashlands) general enabled", true,
                new ConfigDescription("Enable all in Ashlands.", null, new ConfigurationManagerAttributes { Order = 0 }));
            // These Ashlands keys start at index 10, while the Surtling keys below start at 0. An
            // index only has to make a key unique where target, biome and coins would otherwise
            // repeat.
            _bountyEnabled["FallenValkyrie_AshLands_400_10"] = Config.Bind("Normal - Ashlands", "Fallen Valkyrie #10 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["FallenValkyrie_AshLands_400_10"] = Config.Bind("Normal - Ashlands", "Fallen Valkyrie #10 Coins", 400,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["FallenValkyrie_AshLands_400_10"] = Config.Bind("Normal - Ashlands", "Fallen Valkyrie #10 Adds", "4x Volture",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Morgen_AshLands_450_11"] = Config.Bind("Normal - Ashlands", "Morgen #11 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Morgen_AshLands_450_11"] = Config.Bind("Normal - Ashlands", "Morgen #11 Coins", 450,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Morgen_AshLands_450_11"] = Config.Bind("Normal - Ashlands", "Morgen #11 Adds", "4x LavaBlob",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["CharredWarrior_AshLands_300_12"] = Config.Bind("Normal - Ashlands", "Charred Warrior #12 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["CharredWarrior_AshLands_300_12"] = Config.Bind("Normal - Ashlands", "Charred Warrior #12 Coins", 300,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["CharredWarrior_AshLands_300_12"] = Config.Bind("Normal - Ashlands", "Charred Warrior #12 Adds", "4x Charred_Archer",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["CharredArcher_AshLands_280_13"] = Config.Bind("Normal - Ashlands", "Charred Archer #13 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["CharredArcher_AshLands_280_13"] = Config.Bind("Normal - Ashlands", "Charred Archer #13 Coins", 280,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["CharredArcher_AshLands_280_13"] = Config.Bind("Normal - Ashlands", "Charred Archer #13 Adds", "4x Charred_Melee",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Asksvin_AshLands_350_14"] = Config.Bind("Normal - Ashlands", "Asksvin #14 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Asksvin_AshLands_350_14"] = Config.Bind("Normal - Ashlands", "Asksvin #14 Coins", 350,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Asksvin_AshLands_350_14"] = Config.Bind("Normal - Ashlands", "Asksvin #14 Adds", "4x Asksvin",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Surtling_AshLands_70_0"] = Config.Bind("Normal - Ashlands", "Surtling #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Surtling_AshLands_70_0"] = Config.Bind("Normal - Ashlands", "Surtling #1 Coins", 70,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Surtling_AshLands_70_0"] = Config.Bind("Normal - Ashlands", "Surtling #1 Adds", "4x Skeleton",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Surtling_AshLands_70_1"] = Config.Bind("Normal - Ashlands", "Surtling #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Surtling_AshLands_70_1"] = Config.Bind("Normal - Ashlands", "Surtling #2 Coins", 70,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Surtling_AshLands_70_1"] = Config.Bind("Normal - Ashlands", "Surtling #2 Adds", "3x Surtling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Surtling_AshLands_70_2"] = Config.Bind("Normal - Ashlands", "Surtling #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Surtling_AshLands_70_2"] = Config.Bind("Normal - Ashlands", "Surtling #3 Coins", 70,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Surtling_AshLands_70_2"] = Config.Bind("Normal - Ashlands", "Surtling #3 Adds", "2x Surtling, 2x Wraith",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Surtling_AshLands_70_3"] = Config.Bind("Normal - Ashlands", "Surtling #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Surtling_AshLands_70_3"] = Config.Bind("Normal - Ashlands", "Surtling #4 Coins", 70,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Surtling_AshLands_70_3"] = Config.Bind("Normal - Ashlands", "Surtling #4 Adds", "2x Surtling, 2x Ghost",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            Config.Bind("Normal - DeepNorth", "1 (DeepNorth) general enabled", true,
                new ConfigDescription("Enable all in DeepNorth.", null, new ConfigurationManagerAttributes { Order = 0 }));
            _bountyEnabled["Barka_DeepNorth_720_0"] = Config.Bind("Normal - DeepNorth", "Barka #1 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Barka_DeepNorth_720_0"] = Config.Bind("Normal - DeepNorth", "Barka #1 Coins", 720,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["Barka_DeepNorth_860_1"] = Config.Bind("Normal - DeepNorth", "Barka #2 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Barka_DeepNorth_860_1"] = Config.Bind("Normal - DeepNorth", "Barka #2 Coins", 860,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Barka_DeepNorth_860_1"] = Config.Bind("Normal - DeepNorth", "Barka #2 Adds", "3x Greydwarf_Frozen",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Barka_DeepNorth_980_2"] = Config.Bind("Normal - DeepNorth", "Barka #3 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Barka_DeepNorth_980_2"] = Config.Bind("Normal - DeepNorth", "Barka #3 Coins", 980,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Barka_DeepNorth_980_2"] = Config.Bind("Normal - DeepNorth", "Barka #3 Adds", "2x Greydwarf_Frozen",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // Another target containing an underscore: the target part is Skeleton_DeepNorth,
            // followed by biome DeepNorth, coins 760 and index 3.
            _bountyEnabled["Skeleton_DeepNorth_DeepNorth_760_3"] = Config.Bind("Normal - DeepNorth", "Skeleton_DeepNorth #4 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Skeleton_DeepNorth_DeepNorth_760_3"] = Config.Bind("Normal - DeepNorth", "Skeleton_DeepNorth #4 Coins", 760,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Skeleton_DeepNorth_DeepNorth_760_3"] = Config.Bind("Normal - DeepNorth", "Skeleton_DeepNorth #4 Adds", "4x Skeleton_DeepNorth",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Elaking_DeepNorth_880_4"] = Config.Bind("Normal - DeepNorth", "Elaking #5 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Elaking_DeepNorth_880_4"] = Config.Bind("Normal - DeepNorth", "Elaking #5 Coins", 880,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["Elaking_DeepNorth_1040_5"] = Config.Bind("Normal - DeepNorth", "Elaking #6 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Elaking_DeepNorth_1040_5"] = Config.Bind("Normal - DeepNorth", "Elaking #6 Coins", 1040,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Elaking_DeepNorth_1040_5"] = Config.Bind("Normal - DeepNorth", "Elaking #6 Adds", "2x ElakingMole",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["ElakingMole_DeepNorth_820_6"] = Config.Bind("Normal - DeepNorth", "ElakingMole #7 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["ElakingMole_DeepNorth_820_6"] = Config.Bind("Normal - DeepNorth", "ElakingMole #7 Coins", 820,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["ElakingMole_DeepNorth_820_6"] = Config.Bind("Normal - DeepNorth", "ElakingMole #7 Adds", "2x ElakingMole",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["Frysling_DeepNorth_740_7"] = Config.Bind("Normal - DeepNorth", "Frysling #8 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["Frysling_DeepNorth_740_7"] = Config.Bind("Normal - DeepNorth", "Frysling #8 Coins", 740,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["Frysling_DeepNorth_740_7"] = Config.Bind("Normal - DeepNorth", "Frysling #8 Adds", "2x Frysling",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["GoblinDeepNorth_DeepNorth_800_8"] = Config.Bind("Normal - DeepNorth", "GoblinDeepNorth #9 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["GoblinDeepNorth_DeepNorth_800_8"] = Config.Bind("Normal - DeepNorth", "GoblinDeepNorth #9 Coins", 800,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["GoblinDeepNorth_DeepNorth_800_8"] = Config.Bind("Normal - DeepNorth", "GoblinDeepNorth #9 Adds", "3x GoblinDeepNorth",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["DvergerDeepNorth_DeepNorth_840_9"] = Config.Bind("Normal - DeepNorth", "DvergerDeepNorth #10 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["DvergerDeepNorth_DeepNorth_840_9"] = Config.Bind("Normal - DeepNorth", "DvergerDeepNorth #10 Coins", 840,
                new ConfigDescription("Coin reward for this bounty."));
            // The index jumps from 9 to 11 here. Nothing in this method depends on the indexes
            // being consecutive.
            _bountyEnabled["BlobMork_DeepNorth_820_11"] = Config.Bind("Normal - DeepNorth", "BlobMork #12 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["BlobMork_DeepNorth_820_11"] = Config.Bind("Normal - DeepNorth", "BlobMork #12 Coins", 820,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["BlobMork_DeepNorth_820_11"] = Config.Bind("Normal - DeepNorth", "BlobMork #12 Adds", "3x BlobMorkMini",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            _bountyEnabled["JotunWarrior_DeepNorth_900_12"] = Config.Bind("Normal - DeepNorth", "JotunWarrior #13 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["JotunWarrior_DeepNorth_900_12"] = Config.Bind("Normal - DeepNorth", "JotunWarrior #13 Coins", 900,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["JotunWitch_DeepNorth_920_13"] = Config.Bind("Normal - DeepNorth", "JotunWitch #14 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["JotunWitch_DeepNorth_920_13"] = Config.Bind("Normal - DeepNorth", "JotunWitch #14 Coins", 920,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyEnabled["JotunWitch_DeepNorth_1800_14"] = Config.Bind("Normal - DeepNorth", "JotunWitch #15 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["JotunWitch_DeepNorth_1800_14"] = Config.Bind("Normal - DeepNorth", "JotunWitch #15 Coins", 1800,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["JotunWitch_DeepNorth_1800_14"] = Config.Bind("Normal - DeepNorth", "JotunWitch #15 Adds", "4x JotunWarrior",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
            // JotunWarrior is bound twice in this section, at 900 and at 2600 coins. The coin and
            // index parts keep JotunWarrior_DeepNorth_900_12 and JotunWarrior_DeepNorth_2600_15
            // apart.
            _bountyEnabled["JotunWarrior_DeepNorth_2600_15"] = Config.Bind("Normal - DeepNorth", "JotunWarrior #16 Enabled", true,
                new ConfigDescription("Enable this bounty."));
            _bountyCoins["JotunWarrior_DeepNorth_2600_15"] = Config.Bind("Normal - DeepNorth", "JotunWarrior #16 Coins", 2600,
                new ConfigDescription("Coin reward for this bounty."));
            _bountyAdds["JotunWarrior_DeepNorth_2600_15"] = Config.Bind("Normal - DeepNorth", "JotunWarrior #16 Adds", "4x JotunWitch",
                new ConfigDescription("Adds for this bounty.", null, new ConfigurationManagerAttributes { CustomDrawer = AddsDrawer.Draw }));
        }

        /// <summary>
        /// One pass over the live bounty list. On the first call that finds adds.json it loads the
        /// catalogue. It then fills Adds on every entry that has none and matches a catalogue
        /// entry. Returns true only once the list is locked; false means try again later. It is
        /// internal and static and can run before Awake, so every use of Log is guarded.
        /// </summary>
        internal static bool TryApply(bool verbose)
        {
            // Guards direct calls to this internal method as well as calls from Update, which
            // checks _applied itself. After locking, no catalogue or list work happens again.
            if (_applied) return true;
            // The catalogue is read once. After a successful read, later edits to adds.json are
            // not seen until restart. While the file is missing, the check and its warning repeat
            // on every call.
            if (_cat == null)
            {
                // If Awake has not run, _jsonPath is null and File.Exists returns false for null.
                // Such a call ends here with a false result, and its warning is skipped while Log
                // is still null.
                if (!File.Exists(_jsonPath))
                {
                    if (Log != null) Log.LogWarning("adds.json missing: " + _jsonPath);
                    return false;
                }
                // Nothing here catches a read error. If ReadAllText throws, the exception leaves
                // TryApply, _cat stays null, and the next attempt tries the file again.
                _cat = ParseCatalog(File.ReadAllText(_jsonPath));
                // Count is the number of entries ParseCatalog kept. Entries without adds are
                // dropped, so this can be lower than the number of TargetID keys in the file.
                if (Log != null) Log.LogInfo("Adds catalog entries: " + _cat.Count);
            }
            // With no usable catalogue entries nothing can match, so the caller keeps polling.
            if (_cat.Count == 0) return false;

            // The search runs again on every pass. If the owning mod replaces its list object
            // between passes, the next pass works on the new list.
            IList list = FindAnyBountyList(verbose);
            // A null or empty list means the owning mod has not built its targets yet. This is
            // expected during the first attempts.
            if (list == null || list.Count == 0)
            {
                if (verbose && Log != null) Log.LogInfo("Adds: target list not ready yet.");
                return false;
            }

            // list[0] is non-null, because FindAnyBountyList returns only lists whose first
            // element passes LooksLikeBounty, and that rejects null. The add type found for this
            // one element is used for every entry.
            object sample = list[0];
            // GetType gives the runtime type of the first element, which can be more specific than
            // the list's declared element type. FindAddType starts from this runtime type.
            Type cfgType = sample.GetType();
            Type addType = FindAddType(cfgType);
            if (verbose && Log != null)
                Log.LogInfo("Adds: list count=" + list.Count + " type=" + cfgType.FullName + " addType=" + (addType != null ? addType.Name : "null"));
            // Without an add type no Adds list can be built, so the pass fails and polling
            // continues.
            if (addType == null)
            {
                if (Log != null) Log.LogWarning("Adds: BountyTargetAddConfig type not found.");
                return false;
            }

            // Counts only entries written during this pass. Entries filled on earlier passes fail
            // the Adds test below and are not counted again.
            int appliedCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                object entry = list[i];
                // A null slot is skipped, and the pass moves on to the next index.
                if (entry == null) continue;
                // A missing or null Adds member gives null here. The entry is then treated as
                // having no adds and can be filled.
                IList existing = GetMember(entry, "Adds") as IList;
                // Entries that already carry adds are left alone, whether the adds came from the
                // bounty mod or an earlier pass. Repeated passes therefore never duplicate or
                // overwrite adds.
                if (existing != null && existing.Count > 0) continue;

                // ToStr never returns null, so the Length test on the next line is always safe.
                string tid = ToStr(GetMember(entry, "TargetID"));
                // Accepts either spelling of the id member. GetMember returns null for a missing
                // member, and ToStr turns that into "".
                if (tid.Length == 0) tid = ToStr(GetMember(entry, "TargetId"));
                // A Biome that reads as empty makes BestMatch accept any catalogue biome for this
                // entry.
                string biome = ToStr(GetMember(entry, "Biome"));
                // Missing or non-numeric RewardCoins reads as 0. BestMatch then prefers the
                // cheapest catalogue entry for that target.
                int coins = ToInt(GetMember(entry, "RewardCoins"));
                // Example: a live entry with TargetID gd_king, Biome Meadows and RewardCoins 215
                // gets the gd_king catalogue entry with a compatible biome whose coins are nearest
                // 215.
                CatEntry match = BestMatch(_cat, tid, biome, coins);
                // A null match also covers a switched-off boss or normal category. Such entries
                // stay unfilled, and a later pass checks them again.
                if (match == null) continue;

                // The element type is known only at runtime, so List<addType> is built by
                // reflection. A typed Adds member would not accept a list of plain objects.
                IList adds = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(addType));
                // match.Adds has at least one element, because ParseCatalog keeps only entries
                // that have adds. Every list built here is therefore non-empty.
                for (int j = 0; j < match.Adds.Count; j++)
                {
                    // Requires addType to have a public parameterless constructor, or to be a
                    // value type. Otherwise CreateInstance throws, and the exception leaves the
                    // pass.
                    object add = Activator.CreateInstance(addType);
                    // Both spellings are written because the add type may use either. SetMember
                    // does nothing when a member is absent.
                    SetMember(add, "ID", match.Adds[j].ID);
                    SetMember(add, "Id", match.Adds[j].ID);
                    // Count is an int here; ConvertVal turns it into a uint for a uint member.
                    SetMember(add, "Count", match.Adds[j].Count);
                    // IList.Add on a List of addType checks the element's type. Each add is an
                    // instance of addType, so it is accepted.
                    adds.Add(add);
                }
                // If the Adds member cannot hold this list type, SetMember swallows the exception
                // and the entry keeps its previous value.
                SetMember(entry, "Adds", adds);
                // SetMember returns no result, so this counts the write attempt, not a confirmed
                // change to the entry.
                appliedCount++;
            }

            if (appliedCount > 0)
            {
                if (Log != null) Log.LogInfo("Applied Valleno Adds to " + appliedCount + " bounty definitions (list=" + list.Count + ").");
                // Below 150 entries, filled entries stay filled but the pass returns false.
                // Entries that join the list later are then filled on a later pass. _applied is
                // set only on a pass that fills at least one entry and sees 150 or more.
                if (list.Count >= 150)
                {
                    // From here on, Update stops calling TryApply, and any later call returns true
                    // at the top.
                    _applied = true;
                    if (Log != null) Log.LogInfo("Adds locked after Reworked catalogue (list=" + list.Count + ").");
                    return true;
                }
                // The ~163 in this message is only text; the threshold used above is 150.
                if (Log != null) Log.LogInfo("Adds: waiting for Reworked catalogue (need ~163 targets, have " + list.Count + ").");
                // The entries filled on this pass keep their adds. On the next pass they are
                // skipped, and only entries still without adds are considered.
                return false;
            }

            if (verbose && Log != null)
                Log.LogInfo("Adds: list found (" + list.Count + ") but 0 matches (TargetID/Biome). Sample tid=" + ToStr(GetMember(sample, "TargetID")) + " biome=" + ToStr(GetMember(sample, "Biome")));
            // Reached when nothing was filled: every entry already had adds, found no catalogue
            // match, or had its category switched off.
            return false;
        }

        /// <summary>
        /// Finds the element type for an entry's Adds list. It first tries a type named
        /// BountyTargetAddConfig in the entry type's own namespace and assembly. Next it tries the
        /// generic argument of a public Adds field or property. Last, it takes any loaded type with
        /// that exact name.
        /// </summary>
        static Type FindAddType(Type cfgType)
        {
            // For a type in the global namespace, Namespace is null and the concatenation gives
            // ".BountyTargetAddConfig". That finds nothing, so the fallbacks below run.
            Type byName = cfgType.Assembly.GetType(cfgType.Namespace + ".BountyTargetAddConfig");
            if (byName != null) return byName;
            // When both a field and a property named Adds exist, the field's type is used. These
            // calls without binding flags see only public members.
            FieldInfo field = cfgType.GetField("Adds");
            PropertyInfo prop = cfgType.GetProperty("Adds");
            Type listType = field != null ? field.FieldType : prop != null ? prop.PropertyType : null;
            // Takes the first generic argument, which is the element type for List<T>.
            if (listType != null && listType.IsGenericType) return listType.GetGenericArguments()[0];
            // The broadest fallback, scanning every loaded assembly. It is reached when the lookup
            // by name fails and Adds is missing or not generic, for example an array.
            return FindTypeByName("BountyTargetAddConfig");
        }

        /// <summary>
        /// Searches loaded assemblies whose names contain "EpicLoot" or "Bounties" (any case) for a
        /// list that looks like bounty targets. It returns the first list found, so assembly and
        /// type order decide the winner when several qualify. Returns null until the owning mod has
        /// created and filled its list.
        /// </summary>
        static IList FindAnyBountyList(bool verbose)
        {
            // The assembly list is read fresh on each call, so an assembly loaded after an earlier
            // attempt is searched on later attempts.
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int a = 0; a < assemblies.Length; a++)
            {
                string name = assemblies[a].GetName().Name;
                // An assembly with no simple name is skipped, because the name filter below cannot
                // test it.
                if (name == null) continue;
                // The name filter keeps GetTypes, which runs on every attempt, to a few
                // assemblies.
                if (name.IndexOf("EpicLoot", StringComparison.OrdinalIgnoreCase) < 0 && name.IndexOf("Bounties", StringComparison.OrdinalIgnoreCase) < 0) continue;

                Type[] types;
                // GetTypes throws when some types in an assembly cannot load. Such an assembly is
                // skipped entirely.
                try { types = assemblies[a].GetTypes(); }
                catch { continue; }

                // Types are tried in the order GetTypes returns them. For each type, the static
                // member scan comes before the singleton probes.
                for (int t = 0; t < types.Length; t++)
                {
                    Type ty = types[t];
                    if (ty == null) continue;
                    // No instance is passed here, so only static members are read.
                    IList found = ScanTypeForList(ty, null, verbose);
                    // A non-empty list of bounty-like elements found in the type's static members
                    // ends the whole search at once.
                    if (found != null) return found;

                    // Common singleton member names; the first non-null one is used. An exception
                    // from one of these static getters is not caught here.
                    object inst = GetStatic(ty, "Instance") ?? GetStatic(ty, "Config") ?? GetStatic(ty, "instance");
                    // Types without any of the three static singleton members move on to the next
                    // type.
                    if (inst == null) continue;
                    found = ScanTypeForList(inst.GetType(), inst, verbose);
                    if (found != null) return found;

                    // Searches one level deeper: a Bounties or Config member of the singleton,
                    // then its Targets or Bounties list.
                    object sub = GetMember(inst, "Bounties") ?? GetMember(inst, "Config");
                    // A singleton with neither a Bounties nor a Config member gives null here, and
                    // the search continues with the next type.
                    if (sub == null) continue;
                    found = ScanTypeForList(sub.GetType(), sub, verbose);
                    if (found != null) return found;

                    // This list is returned only if its first element passes LooksLikeBounty.
                    IList targets = (GetMember(sub, "Targets") ?? GetMember(sub, "Bounties")) as IList;
                    if (targets != null && targets.Count > 0 && LooksLikeBounty(targets[0])) return targets;
                }
            }
            // Null tells TryApply that no list is ready yet, so it returns false and Update tries
            // again later.
            return null;
        }

        /// <summary>
        /// Looks among all fields and properties of ty for a non-empty list named Targets,
        /// ExternalBountyTargets or Bounties. Static members are read directly; instance members
        /// are read only when inst is given.
        /// </summary>
        static IList ScanTypeForList(Type ty, object inst, bool verbose)
        {
            // Both instance and static members, public or not, are listed. This lets the scan see
            // private backing lists as well as public ones.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

            FieldInfo[] fields = ty.GetFields(flags);
            for (int i = 0; i < fields.Length; i++)
            {
                string name = fields[i].Name;
                // The name test is exact and case-sensitive. A field named targets or bounties is
                // ignored.
                if (name != "Targets" && name != "ExternalBountyTargets" && name != "Bounties") continue;
                object value = null;
                // A read error is ignored and the field is treated as absent.
                try { value = fields[i].IsStatic ? fields[i].GetValue(null) : inst != null ? fields[i].GetValue(inst) : null; }
                catch { }
                IList list = value as IList;
                // Fields are checked before properties. A qualifying field returns before any
                // property of the same type is examined.
                if (list != null && list.Count > 0 && LooksLikeBounty(list[0])) return list;
            }

            PropertyInfo[] props = ty.GetProperties(flags);
            for (int i = 0; i < props.Length; i++)
            {
                string name = props[i].Name;
                if (name != "Targets" && name != "ExternalBountyTargets" && name != "Bounties") continue;
                object value = null;
                try
                {
                    // Private getters are included. A write-only property is skipped.
                    MethodInfo getter = props[i].GetGetMethod(true);
                    if (getter == null) continue;
                    // An instance property with no inst gives null and is passed over. A throwing
                    // getter lands in the catch, and value stays null.
                    value = getter.IsStatic ? props[i].GetValue(null, null) : inst != null ? props[i].GetValue(inst, null) : null;
                }
                catch { }
                IList list = value as IList;
                if (list != null && list.Count > 0 && LooksLikeBounty(list[0])) return list;
                // A property value that is not a list is probed for a Targets member. GetMember
                // returns null where none exists.
                if (value != null && !(value is IList))
                {
                    list = GetMember(value, "Targets") as IList;
                    if (list != null && list.Count > 0 && LooksLikeBounty(list[0])) return list;
                }
            }
            // Null means neither this type's fields nor its properties held a qualifying list.
            return null;
        }

        /// <summary>
        /// Judges a whole list by one element. It passes if it has a public TargetID or TargetId
        /// member, or if its type name contains "Bounty". Null is rejected, which gives callers a
        /// non-null first element.
        /// </summary>
        static bool LooksLikeBounty(object o)
        {
            if (o == null) return false;
            Type t = o.GetType();
            // GetField and GetProperty with default binding see public members only. The name test
            // uses the runtime type's simple name, so a class whose name contains Bounty passes
            // even without an id member.
            return t.GetField("TargetID") != null || t.GetProperty("TargetID") != null
                || t.GetField("TargetId") != null || t.GetProperty("TargetId") != null
                || t.Name.IndexOf("Bounty", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Looks for a static field first, then a static property, public or not. A throwing
        /// property getter propagates to the caller.
        /// </summary>
        static object GetStatic(Type ty, string name)
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = ty.GetField(name, flags);
            // A static field holding null returns null here, and a property of the same name is
            // not tried.
            if (field != null) return field.GetValue(null);
            PropertyInfo prop = ty.GetProperty(name, flags);
            if (prop != null) return prop.GetValue(null, null);
            // Null when the type has neither a field nor a property with this name.
            return null;
        }

        /// <summary>
        /// Picks the catalogue entry for one live bounty. The entry must have the same target (by
        /// TidEq) and a compatible biome, and the one whose RewardCoins is closest to the bounty's
        /// coins wins. Returns null when the matching boss or normal toggle is off, or when no
        /// entry shares the target.
        /// </summary>
        static CatEntry BestMatch(List<CatEntry> cat, string tid, string biome, int coins)
        {
            // Boss versus normal is decided by exact, case-sensitive ids. An id that TidEq would
            // alias, such as one containing "Yagluth", counts as normal for the toggles.
            bool isBoss = tid == "Eikthyr" || tid == "gd_king" || tid == "Bonemass" || tid == "Dragon" || tid == "GoblinKing" || tid == "Fader" || tid == "FrozenKing" || tid == "SeekerQueen";
            // While SetupConfig has not yet bound the toggles, they are null and count as enabled.
            if (isBoss && _bossesEnabled != null && !_bossesEnabled.Value) return null;
            if (!isBoss && _normalsEnabled != null && !_normalsEnabled.Value) return null;

            // Starting at int.MaxValue makes the first entry that passes both tests win the first
            // comparison.
            CatEntry best = null;
            int bestDiff = int.MaxValue;
            for (int i = 0; i < cat.Count; i++)
            {
                CatEntry e = cat[i];
                // The target must match before the biome is looked at. An entry for another target
                // never competes, however well its biome fits.
                if (!TidEq(e.TargetID, tid)) continue;
                // An empty biome, or "0" (how an enum prints a zero value it has no name for),
                // accepts any catalogue biome. Otherwise either string may contain the other,
                // ignoring case. So "AshLands" matches "Ashlands", and a combined value such as
                // "Meadows, BlackForest" matches a catalogue "Meadows". A catalogue entry with an
                // empty Biome matches every biome, because IndexOf of an empty string returns 0.
                bool biomeOk = string.IsNullOrEmpty(biome) || biome == "0"
                    || e.Biome.IndexOf(biome, StringComparison.OrdinalIgnoreCase) >= 0
                    || biome.IndexOf(e.Biome, StringComparison.OrdinalIgnoreCase) >= 0;
                // Entries that share the target but fail the biome test are skipped here. They
                // come back only in the fallback loop below.
                if (!biomeOk) continue;
                // Example: the bounty pays 230 and the catalogue has 215 and 245 for the same
                // target and biome. Both differ by 15, and the strict < below keeps whichever
                // comes first in adds.json.
                int diff = Math.Abs(e.RewardCoins - coins);
                if (diff < bestDiff)
                {
                    bestDiff = diff;
                    best = e;
                }
            }

            // Used when no same-target entry passes the biome test. Biome is then ignored and the
            // same-target entry with the highest RewardCoins is taken. On a tie the earlier entry
            // is kept.
            if (best == null)
            {
                // Example: a live gd_king entry in Swamp, with catalogue gd_king entries only for
                // Meadows at 195 and 245. No biome passes, and the 245 entry is taken.
                for (int i = 0; i < cat.Count; i++)
                {
                    if (TidEq(cat[i].TargetID, tid) && (best == null || cat[i].RewardCoins > best.RewardCoins))
                        best = cat[i];
                }
            }
            // Null only when the boss and normal checks passed but no catalogue entry shares the
            // target under TidEq.
            return best;
        }

        /// <summary>
        /// Case-insensitive id equality plus three aliases. For an alias, one side must be exactly
        /// "GoblinKing", "gd_king" or "Dragon" (with case), and the other must contain "Yagluth",
        /// "Elder" or "Moder" in any case. "GoblinKing" and "Yagluth_Boss" are equal; "goblinking"
        /// and "Yagluth" are not.
        /// </summary>
        static bool TidEq(string a, string b)
        {
            // Empty ids never match, so a live entry whose TargetID and TargetId both read empty
            // never gets adds.
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b)) return false;
            // An ordinal, case-insensitive comparison, so eikthyr equals Eikthyr here. The alias
            // checks below compare their exact id with case.
            if (string.Equals(a, b, StringComparison.OrdinalIgnoreCase)) return true;
            // Example: a catalogue id GoblinKing and a live id Boss_Yagluth match on this line,
            // because the second contains Yagluth.
            if ((a == "GoblinKing" && b.IndexOf("Yagluth", StringComparison.OrdinalIgnoreCase) >= 0) || (b == "GoblinKing" && a.IndexOf("Yagluth", StringComparison.OrdinalIgnoreCase) >= 0)) return true;
            // Containment is broad: any id that contains Elder, in any case, matches gd_king, in
            // either argument order.
            if ((a == "gd_king" && b.IndexOf("Elder", StringComparison.OrdinalIgnoreCase) >= 0) || (b == "gd_king" && a.IndexOf("Elder", StringComparison.OrdinalIgnoreCase) >= 0)) return true;
            // Likewise, any id that contains Moder matches an exact Dragon, whichever argument
            // holds Dragon.
            if ((a == "Dragon" && b.IndexOf("Moder", StringComparison.OrdinalIgnoreCase) >= 0) || (b == "Dragon" && a.IndexOf("Moder", StringComparison.OrdinalIgnoreCase) >= 0)) return true;
            // Ids that differ beyond case and fit none of the three alias pairs are unequal.
            return false;
        }

        /// <summary>
        /// The simple type name must equal name exactly. The first hit in assembly load order wins.
        /// Assemblies whose types cannot load are skipped.
        /// </summary>
        static Type FindTypeByName(string name)
        {
            // Unlike FindAnyBountyList, this applies no assembly-name filter, so the types of
            // every loaded assembly are listed.
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            for (int a = 0; a < assemblies.Length; a++)
            {
                Type[] types;
                try { types = assemblies[a].GetTypes(); }
                catch { continue; }
                for (int t = 0; t < types.Length; t++)
                {
                    // Name is the simple name without namespace. Two types with this name in
                    // different namespaces are not told apart, and the first one reached wins.
                    if (types[t] != null && types[t].Name == name) return types[t];
                }
            }
            return null;
        }

        /// <summary>
        /// Reads an instance field or property by name, public or not, trying fields first. A null
        /// obj, a missing member or a throwing getter gives null, so calls can be chained without
        /// checks. Static members are not seen.
        /// </summary>
        static object GetMember(object obj, string name)
        {
            // Returning null for a null obj is what lets calls such as GetMember(GetMember(x,
            // "A"), "B") be chained.
            if (obj == null) return null;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Type t = obj.GetType();
            // The field lookup comes first, so a field and a property sharing the name yield the
            // field's value.
            FieldInfo field = t.GetField(name, flags);
            if (field != null) return field.GetValue(obj);
            PropertyInfo prop = t.GetProperty(name, flags);
            if (prop != null)
            {
                // Only the property read is wrapped. A getter that throws falls to the catch, and
                // the method returns null.
                try { return prop.GetValue(obj, null); }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Writes an instance field or property by name, public or not. A null value is never
        /// written, and a missing or read-only member is ignored. If a field write fails, it falls
        /// through to a property of the same name. obj must be non-null.
        /// </summary>
        static void SetMember(object obj, string name, object val)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // obj must be non-null, since GetType is called on it. Every caller here passes an
            // object created or null-checked just before.
            Type t = obj.GetType();
            FieldInfo field = t.GetField(name, flags);
            if (field != null && val != null)
            {
                try
                {
                    // ConvertVal runs before SetValue, so an int Count can be stored in a uint
                    // field.
                    field.SetValue(obj, ConvertVal(field.FieldType, val));
                    // Returns only after a successful field write. A field write that throws
                    // continues to the property lookup below.
                    return;
                }
                catch { }
            }
            PropertyInfo prop = t.GetProperty(name, flags);
            // CanWrite is false for a property with no setter, including a get-only auto-property,
            // so such a property is left unchanged.
            if (prop != null && prop.CanWrite && val != null)
            {
                try { prop.SetValue(obj, ConvertVal(prop.PropertyType, val), null); }
                catch { }
            }
        }

        /// <summary>
        /// Only int to uint is converted. The cast is unchecked, so a negative value wraps: -1
        /// becomes 4294967295. Any other mismatch reaches SetValue unchanged, and SetMember
        /// swallows its exception.
        /// </summary>
        static object ConvertVal(Type ft, object val)
        {
            // Example: Count 3 arrives as a boxed int and leaves as a boxed uint 3. A uint field
            // accepts this, but reflection rejects a boxed int for it.
            if (ft == typeof(uint) && val is int) return (uint)(int)val;
            // Values of any other type go to SetValue unchanged.
            return val;
        }

        /// <summary>
        /// Never returns null, so callers can test Length directly.
        /// </summary>
        static string ToStr(object o)
        {
            // A flags enum value with several bits set prints as a comma-separated list of names.
            // BestMatch then compares that text as one string.
            return o != null ? o.ToString() : "";
        }

        /// <summary>
        /// An int passes through. A uint is cast, and values above int.MaxValue wrap negative:
        /// 3000000000 becomes -1294967296. Anything else is parsed from its text. Null, unparsable
        /// text and a named enum value all give 0.
        /// </summary>
        static int ToInt(object o)
        {
            // Covers int fields and properties directly, with no parsing.
            if (o is int) return (int)o;
            if (o is uint) return (int)(uint)o;
            int parsed;
            // Covers long, short, enums and strings by their text. A long above int.MaxValue fails
            // TryParse and gives 0, unlike the uint case, which wraps.
            if (o != null && int.TryParse(o.ToString(), out parsed)) return parsed;
            return 0;
        }

        /// <summary>
        /// Each "TargetID" key starts a new catalogue entry, and its fields come from the first
        /// matching keys that follow it. So each object in adds.json must list its own Biome,
        /// RewardCoins and Adds before the next TargetID appears. Keys are matched with their
        /// quotes and with case.
        /// </summary>
        static List<CatEntry> ParseCatalog(string json)
        {
            // Entries are added in file order. BestMatch's tie rules depend on this order.
            List<CatEntry> result = new List<CatEntry>();
            int pos = 0;
            while (true)
            {
                // The quoted key is found anywhere in the text, including inside a string value. A
                // value containing the quoted word TargetID would also start an entry.
                int tidPos = json.IndexOf("\"TargetID\"", pos);
                if (tidPos < 0) break;

                // Trace:
                // {"TargetID":"Boar","Biome":"Meadows","RewardCoins":15,"Adds":[{"ID":"Boar","Count":2}]}
                // gives TargetID Boar, Biome Meadows, coins 15 and one add of ID Boar with Count
                // 2.
                CatEntry entry = new CatEntry();
                // ExtractStr takes the first quoted text after this key's colon. A TargetID
                // written as a number therefore yields the next quoted text in the file instead.
                entry.TargetID = ExtractStr(json, tidPos);
                // Biome and RewardCoins are searched from this TargetID onward with no upper
                // bound. A key missing here is read from a later entry. A key missing from the
                // rest of the file gives "" or 0.
                entry.Biome = ExtractStr(json, json.IndexOf("\"Biome\"", tidPos));
                // A -1 from a missing RewardCoins key makes ExtractInt return 0.
                entry.RewardCoins = ExtractInt(json, json.IndexOf("\"RewardCoins\"", tidPos));
                entry.Adds = new List<AddEnt>();

                // Only "ID" keys between this entry's "Adds" key and the next "TargetID" belong to
                // this entry. If "Adds" is absent, addsPos is -1 and the loop below never runs.
                int addsPos = json.IndexOf("\"Adds\"", tidPos);
                // 10 is the length of the quoted key "TargetID" including both quotes, so the
                // search starts just past the current key.
                int nextTid = json.IndexOf("\"TargetID\"", tidPos + 10);
                // Without a later TargetID, the last entry's adds are scanned up to the end of the
                // file.
                int end = nextTid < 0 ? json.Length : nextTid;
                int cursor = addsPos;
                // cursor > 0 rejects the -1 from a missing "Adds" key. cursor < end keeps the scan
                // inside this entry.
                while (cursor > 0 && cursor < end)
                {
                    // The search starts at the Adds key. An ID key placed before Adds in the same
                    // object is not seen.
                    int idPos = json.IndexOf("\"ID\"", cursor);
                    // An ID past the next TargetID belongs to the next entry, so the scan for this
                    // entry stops.
                    if (idPos < 0 || idPos >= end) break;
                    AddEnt add = new AddEnt();
                    add.ID = ExtractStr(json, idPos);
                    // Count is read from the first "Count" key after this ID. If an add object has
                    // no Count, the next add's Count is read instead.
                    add.Count = ExtractInt(json, json.IndexOf("\"Count\"", idPos));
                    // Adds keep their order in the file. TryApply builds the live list in this
                    // same order.
                    entry.Adds.Add(add);
                    // 4 is the length of the quoted "ID" key. Stepping past it lets the next
                    // search find the following add.
                    cursor = idPos + 4;
                }

                // Entries with no adds are dropped. A file in which no entry has adds gives an
                // empty catalogue, and TryApply then keeps returning false.
                if (entry.Adds.Count > 0) result.Add(entry);
                // Steps past this key so the next iteration finds the following entry. When no
                // TargetID is left, the loop ends.
                pos = tidPos + 10;
            }
            // An empty result means the text had no TargetID with at least one following ID inside
            // its range.
            return result;
        }

        /// <summary>
        /// Returns the text between the first two double quotes after the colon that follows
        /// keyPos. Escapes are not decoded, so a value containing an escaped quote ends at that
        /// quote. A missing key (-1) or an unterminated value gives "".
        /// </summary>
        static string ExtractStr(string json, int keyPos)
        {
            if (keyPos < 0) return "";
            int colon = json.IndexOf(':', keyPos);
            // If the key's value is not a string, such as null or a number, the next quoted text
            // after the colon is returned. That is often the next key's name.
            int open = json.IndexOf('"', colon + 1);
            int close = json.IndexOf('"', open + 1);
            if (open < 0 || close < 0) return "";
            // For :"Meadows", open and close sit on the two quotes, and the substring is Meadows.
            return json.Substring(open + 1, close - open - 1);
        }

        /// <summary>
        /// Reads the first run of decimal digits after the colon. Anything before the first digit
        /// is skipped, so quotes, spaces and a minus sign are ignored and -5 reads as 5. The first
        /// non-digit after a digit ends the number, so ": 1,050" reads 1 and ": "12"" reads 12. A
        /// missing key gives 0. A value with no digits, such as null, takes the digits of whatever
        /// follows it in the file.
        /// </summary>
        static int ExtractInt(string json, int keyPos)
        {
            if (keyPos < 0) return 0;
            int colon = json.IndexOf(':', keyPos);
            int value = 0;
            bool seenDigit = false;
            // If no colon follows keyPos, colon is -1 and the scan starts at index 0.
            for (int i = colon + 1; i < json.Length; i++)
            {
                char c = json[i];
                if (c >= '0' && c <= '9')
                {
                    // Arithmetic is unchecked by default, so a run longer than ten digits
                    // overflows and wraps without error.
                    value = value * 10 + (c - '0');
                    seenDigit = true;
                }
                else if (seenDigit)
                {
                    break;
                }
            }
            // Gives 0 only when no digit follows the colon anywhere in the rest of the text.
            return value;
        }

        /// <summary>
        /// One catalogue entry from adds.json. A missing Biome reads as "" and missing coins as 0.
        /// ParseCatalog always sets Adds, and every returned entry has at least one add.
        /// </summary>
        private class CatEntry
        {
            /// <summary>
            /// Compared to live ids through TidEq, so differences of case and the three aliases
            /// still match.
            /// </summary>
            public string TargetID;
            /// <summary>
            /// Tested by containment in either direction, ignoring case, not by equality.
            /// </summary>
            public string Biome;
            /// <summary>
            /// Used for the distance to the live entry's coins, and for the highest-coins choice
            /// when no biome fits.
            /// </summary>
            public int RewardCoins;
            /// <summary>
            /// Copied into a new reflected list on each fill, so live entries never hold these
            /// objects.
            /// </summary>
            public List<AddEnt> Adds;
        }

        /// <summary>
        /// One escort: its prefab id and how many to add.
        /// </summary>
        private class AddEnt
        {
            /// <summary>
            /// Written to both the ID and the Id member of each created add object.
            /// </summary>
            public string ID;
            /// <summary>
            /// Read by ExtractInt, so a minus sign is dropped: -2 is stored as 2.
            /// </summary>
            public int Count;
        }
    }
}
