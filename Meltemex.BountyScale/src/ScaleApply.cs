/*
 * Scales a non-player creature once per network object. It uses the first rule whose prefab
 * matches the clone-stripped object name and whose biome is empty or equals the biome at its
 * position. That rule sets the level, multiplies max health and records a damage multiplier that
 * the damage patch reads. The ZDO flag and the saved multiplier carry this across reloads.
 */
using System;
using UnityEngine;

namespace Meltemex.BountyScale;

internal static class ScaleApply
{
    private const string Flag = "meltemex.bountyscale";
    private const string DamageKey = Flag + ".damageMul";

    public static void TryApply(Character character)
    {
        if (character == null) return;
        if (character.IsPlayer()) return;
        var nview = character.GetComponent<ZNetView>();
        // Without a valid network view there is no ZDO to hold the flag, so the creature is left
        // unscaled.
        if (nview == null || !nview.IsValid()) return;
        ZDO z = nview.GetZDO();
        if (z == null) return;
        // The flag lives on the ZDO, so a creature is scaled once even if Start runs again for it.
        // A new instance on the same ZDO (its zone or world loaded again) only gets back the damage
        // multiplier, which is kept on the ZDO too.
        if (z.GetBool(Flag, false))
        {
            float saved = z.GetFloat(DamageKey, 1f);
            if (Math.Abs(saved - 1f) > 0.01f) Plugin.DamageMulById[character.GetInstanceID()] = saved;
            return;
        }

        var prefab = Clean(character.gameObject.name);
        var biome = BiomeName(character.transform.position);
        ScaleRule? match = null;
        // Rules are checked in file order and the first match wins, so an earlier rule with no
        // biome shadows a later biome-specific rule for the same prefab.
        foreach (var r in Plugin.Rules)
        {
            if (r==null || string.IsNullOrEmpty(r.prefab)) continue;
            if (!string.Equals(r.prefab, prefab, StringComparison.OrdinalIgnoreCase)) continue;
            if (!string.IsNullOrEmpty(r.biome) && !string.Equals(r.biome, biome, StringComparison.OrdinalIgnoreCase)) continue;
            match = r; break;
        }
        if (match == null) return;

        // Levels are clamped to 1..10; a level of 0 or less keeps the creature's own level.
        if (match.level > 0) character.SetLevel(Mathf.Clamp(match.level, 1, 10));

        // A multiplier of 0.01 or less falls back to 1. For example, healthMul 1.5 on 200 max
        // health gives 300, and current health is filled to 300.
        float hp = match.healthMul > 0.01f ? match.healthMul : 1f;
        if (Math.Abs(hp - 1f) > 0.01f)
        {
            var newMax = character.GetMaxHealth() * hp;
            character.SetMaxHealth(newMax);
            character.SetHealth(newMax);
        }

        float dm = match.damageMul > 0.01f ? match.damageMul : 1f;
        if (Math.Abs(dm - 1f) > 0.01f) { Plugin.DamageMulById[character.GetInstanceID()] = dm; z.Set(DamageKey, dm); }

        // The flag is set only after a match, so a creature that matched no rule is tried again on
        // its next Start.
        z.Set(Flag, true);
        Plugin.Log?.LogInfo($"scale {match.id??prefab} {prefab}@{biome} lvl={character.GetLevel()} hp×{hp} dmg×{dm}");
    }

    public static string Clean(string name)
    {
        if (string.IsNullOrEmpty(name)) return "";
        // For example, "Wolf(Clone)" becomes "Wolf".
        return name.Replace("(Clone)", "").Trim();
    }

    public static string BiomeName(Vector3 pos)
    {
        // On failure the biome is empty, which then matches only rules with no biome.
        try { return Heightmap.FindBiome(pos).ToString(); }
        catch { return ""; }
    }
}
