/*
 * On Awake, stores the logger, picks the rule file, loads the rules and then applies the Harmony
 * patches. The rule list and the per-instance damage multipliers are static state, read by
 * ScaleApply and the damage patch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace Meltemex.BountyScale;

[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
public class Plugin : BaseUnityPlugin
{
    public const string PluginGuid = "meltemex.bountyscale";
    public const string PluginName = "Meltemex BountyScale";
    public const string PluginVersion = "1.2.0";

    internal static Plugin? Instance;
    internal static ManualLogSource? Log;
    internal static string ScalePath = "";
    internal static List<ScaleRule> Rules = new();
    /// <summary>
    /// Keyed by the Unity instance ID of the attacking creature; only multipliers that differ from
    /// 1 are put here.
    /// </summary>
    internal static readonly Dictionary<int, float> DamageMulById = new();

    private void Awake()
    {
        Instance = this;
        Log = Logger;
        ScalePath = ResolveScalePath();
        // Rules are loaded before PatchAll so that the Start postfix sees a filled list once
        // creatures begin starting.
        LoadRules();

        new Harmony(PluginGuid).PatchAll();
        Log.LogInfo($"BountyScale {PluginVersion} rules={Rules.Count} file={ScalePath}");
    }

    internal static string ResolveScalePath()
    {
        // Prefers the config folder, then a file beside the plugin assembly. If neither exists,
        // the config path is returned so the missing-file warning names it.
        var config = Path.Combine(Paths.ConfigPath, "Meltemex.BountyScale.json");
        if (File.Exists(config)) return config;
        var dir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) ?? ".";
        var beside = Path.Combine(dir, "Meltemex.BountyScale.json");
        return File.Exists(beside) ? beside : config;
    }

    internal static void LoadRules()
    {
        // The list is reset first, so a missing file or a parse exception leaves no rules rather
        // than earlier ones.
        Rules = new List<ScaleRule>();
        try
        {
            if (!File.Exists(ScalePath))
            {
                Log?.LogWarning($"Keine Scale-Datei: {ScalePath}");
                return;
            }
            Rules = ScaleJson.Parse(File.ReadAllText(ScalePath));
        }
        catch (Exception ex)
        {
            Log?.LogError($"Scale-JSON: {ex.Message}");
        }
    }
}
