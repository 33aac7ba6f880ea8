/*
 * Applies scale rules when a creature starts, logging any exception instead of letting it escape.
 * It also scales each hit by the attacker's stored damage multiplier before the damage is dealt.
 */
using HarmonyLib;
using UnityEngine;

namespace Meltemex.BountyScale;

[HarmonyPatch(typeof(Character), "Start")]
internal static class CharacterStartPatch
{
    private static void Postfix(Character __instance)
    {
        try { ScaleApply.TryApply(__instance); }
        catch (System.Exception ex) { Plugin.Log?.LogError(ex.ToString()); }
    }
}

[HarmonyPatch(typeof(Character), nameof(Character.Damage))]
internal static class CharacterDamagePatch
{
    private static void Prefix(HitData hit)
    {
        // Hits without an attacker, such as environmental damage, pass through unchanged.
        if (hit == null) return;
        Character? att = hit.GetAttacker();
        if (att == null) return;
        if (!Plugin.DamageMulById.TryGetValue(att.GetInstanceID(), out float m)) return;
        // Multipliers at or below 0.01, or within 0.01 of 1, are ignored; for example, 1.005
        // leaves the hit as it is.
        if (m <= 0.01f || System.Math.Abs(m - 1f) < 0.01f) return;
        hit.m_damage.Modify(m);
    }
}
