/*
 * Reads rules from JSON text with regular expressions rather than a JSON parser. Each brace block
 * with no inner braces that contains a "prefab" key becomes one rule, and each field is looked up
 * by key within that block's text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Meltemex.BountyScale;

public class ScaleRule
{
    public string id = null!;
    public string biome = null!;
    public string prefab = null!;
    public int level;
    public float healthMul = 1f;
    public float damageMul = 1f;
}

internal static class ScaleJson
{
    public static List<ScaleRule> Parse(string json)
    {
        var list = new List<ScaleRule>();
        // The pattern allows no braces inside a block, so an object holding nested objects is not
        // matched as a whole.
        foreach (Match m in Regex.Matches(json, @"\{[^{}]*""prefab""[^{}]*\}"))
        {
            var s = m.Value;
            var r = new ScaleRule
            {
                id = Str(s, "id"),
                biome = Str(s, "biome"),
                prefab = Str(s, "prefab"),
                level = Int(s, "level"),
                healthMul = Flt(s, "healthMul", 1f),
                damageMul = Flt(s, "damageMul", 1f)
            };
            // A block whose prefab value is empty or not a string is dropped.
            if (!string.IsNullOrEmpty(r.prefab)) list.Add(r);
        }
        return list;
    }

    private static string Str(string s, string key)
    {
        // Values stop at the next double quote and escapes are not decoded; a missing key gives an
        // empty string.
        var m = Regex.Match(s, "\"" + key + @"""\s*:\s*""([^""]*)""");
        return m.Success ? m.Groups[1].Value : "";
    }

    private static int Int(string s, string key)
    {
        var m = Regex.Match(s, "\"" + key + @"""\s*:\s*(-?\d+)");
        // A missing or non-numeric level gives 0, which leaves the level unchanged.
        return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
    }

    private static float Flt(string s, string key, float def)
    {
        // Plain decimals such as 1.5 or -2 match. A leading-dot value such as .5, or a quoted
        // number, gives the default, and 1e2 is read as 1.
        var m = Regex.Match(s, "\"" + key + @"""\s*:\s*(-?\d+(?:\.\d+)?)");
        return m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : def;
    }
}
