/*
 * Draws an editable list of count-and-id rows for a string config entry and keeps the entry's text
 * in sync with it. Draw gets a parsed row list from a cache keyed by section and key, lets the
 * user edit, delete or add rows through IMGUI, and calls Save after each change to rewrite the
 * whole string. The cached list, not the string, is what the rows edit, so each entry's text is
 * parsed only the first time it is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BepInEx.Configuration;
using UnityEngine;

namespace Meltemex.BountiesAdds
{
    public static class AddsDrawer
    {
        /// <summary>
        /// Parsed rows per entry, keyed "Section|Key"; GetLines fills an entry once, and Draw then
        /// edits that list in place.
        /// </summary>
        private static readonly Dictionary<string, List<AddLine>> _cache =
            new Dictionary<string, List<AddLine>>();
        private class AddLine { public string Id = ""; public int Count = 1; }

        public static void Draw(ConfigEntryBase entry)
        {
            if (entry == null) { return; }
            // Only string entries are handled; any other entry type draws nothing.
            var str = entry as ConfigEntry<string>;
            if (str == null) { return; }
            string key = entry.Definition.Section + "|" + entry.Definition.Key;
            var lines = GetLines(key, str.Value);
            for (int i = 0; i < lines.Count; i++)
            {
                GUILayout.BeginHorizontal();
                string c = GUILayout.TextField(lines[i].Count.ToString(), GUILayout.Width(40f));
                int n;
                // Negative input is stored as 0, and text that doesn't parse, such as an empty
                // field while typing, leaves the count unchanged.
                if (int.TryParse(c, out n) && Mathf.Max(0, n) != lines[i].Count) { lines[i].Count = Mathf.Max(0, n); Save(str, lines); }
                string id = GUILayout.TextField(lines[i].Id, GUILayout.Width(160f));
                if (id != lines[i].Id) { lines[i].Id = id; Save(str, lines); }
                if (GUILayout.Button("X", GUILayout.Width(22f)))
                {
                    // Stepping i back keeps the row that moved into this slot from being skipped.
                    lines.RemoveAt(i); i--; Save(str, lines);
                }
                GUILayout.EndHorizontal();
            }
            if (GUILayout.Button("+", GUILayout.Width(22f)))
            {
                // The new row has an empty id, so Save leaves it out of the string until an id is
                // typed; until then it exists only in the cache.
                lines.Add(new AddLine { Count = 1, Id = "" });
                Save(str, lines);
            }
        }

        private static List<AddLine> GetLines(string key, string value)
        {
            if (!_cache.ContainsKey(key))
            {
                var list = new List<AddLine>();
                if (!string.IsNullOrEmpty(value))
                {
                    foreach (string part in value.Split(','))
                    {
                        string p = part.Trim();
                        // Example: "3x Wolf" gives xi 1, count 3 and id "Wolf"; "Wolf" or "ax
                        // Wolf" falls through to one row with count 1 and the whole text as its
                        // id.
                        int xi = p.IndexOf("x ");
                        int cnt;
                        if (xi > 0 && int.TryParse(p.Substring(0, xi).Trim(), out cnt))
                        {
                            list.Add(new AddLine { Count = cnt, Id = p.Substring(xi + 2).Trim() });
                        }
                        else if (!string.IsNullOrEmpty(p))
                        {
                            list.Add(new AddLine { Count = 1, Id = p });
                        }
                    }
                }
                _cache[key] = list;
            }
            return _cache[key];
        }

        private static void Save(ConfigEntry<string> entry, List<AddLine> lines)
        {
            // Rows with empty ids are dropped; for example, rows {2, Foo}, {0, Bar} and {1, ""}
            // save as "2x Foo, 0x Bar".
            var parts = lines.Where(a => !string.IsNullOrEmpty(a.Id))
                             .Select(a => a.Count + "x " + a.Id);
            entry.Value = string.Join(", ", parts.ToArray());
        }
    }
}
