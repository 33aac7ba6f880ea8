// Starts the plug-ins as the loader would, then plays the game from standard input: one host event
// a line, one frame of the game loop for each, and the answer printed after that frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BepInEx.Configuration;
using EpicLoot;
using Meltemex.BountiesAdds;
using UnityEngine;

namespace Meltemex.Example
{
    public static class Program
    {
        /// <summary>
        /// Every creature spawned or reloaded, in order; its 1-based position is the number hit and
        /// reload lines use, and since nothing is ever removed a number keeps pointing at the same
        /// creature.
        /// </summary>
        private static readonly List<Character> _creatures = new List<Character>();
        /// <summary>
        /// Setting picked by the last menu line, which type and click lines then draw; null when no
        /// menu line came yet or its name matched nothing.
        /// </summary>
        private static ConfigEntryBase _setting;

        public static void Main(string[] args)
        {
            Game.Load(args.Length > 0 ? args[0] : "config");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank and # lines are skipped before anything is echoed, so they run no frame.
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                Func<string> answer;
                // Handle acts on the line now but returns a closure; only FormatException and
                // ArgumentException become a cannot-read answer.
                try { answer = Handle(line); }
                catch (FormatException) { answer = () => "cannot read: " + line; }
                catch (ArgumentException) { answer = () => "cannot read: " + line; }
                // The frame runs before the answer is built, so the printed text shows what the
                // frame's updates changed as well.
                MonoBehaviour.RunFrame();
                Console.WriteLine(answer());
            }
        }

        /// <summary>Does what the line says and gives back what to print after the frame.</summary>
        private static Func<string> Handle(string line)
        {
            // At most four words, the fourth keeping any spaces: "spawn Boar meadows 50" gives
            // spawn, Boar, meadows, 50; lines whose word count fits no when clause fall to the
            // default.
            string[] w = line.Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
            switch (w[0])
            {
                case "spawn" when w.Length >= 3:
                    // Health is 100 unless a fourth word gives it, read with a dot decimal
                    // whatever the machine's culture.
                    var spawned = Game.Spawn(w[1], ParseBiome(w[2]), w.Length > 3 ? float.Parse(w[3], CultureInfo.InvariantCulture) : 100f);
                    _creatures.Add(spawned);
                    return () => Describe(spawned);
                case "reload" when w.Length == 2:
                    Character old = Creature(w[1]);
                    if (old == null) return () => "no such creature: " + line;
                    // The reloaded creature is appended under a new number; the old one keeps its
                    // own.
                    var reloaded = Game.Reload(old);
                    _creatures.Add(reloaded);
                    return () => Describe(reloaded);
                case "hit" when w.Length == 4:
                    Character attacker = Creature(w[1]), target = Creature(w[2]);
                    if (attacker == null || target == null) return () => "no such creature: " + line;
                    float taken = Game.Hit(attacker, target, float.Parse(w[3], CultureInfo.InvariantCulture));
                    return () => "took " + taken.ToString("0.##", CultureInfo.InvariantCulture) + " damage: " + Describe(target);
                case "register" when w.Length == 4:
                    Game.Register(w[1], ParseBiome(w[2]), int.Parse(w[3], CultureInfo.InvariantCulture));
                    return () => string.Join("\n", BountyList.Targets.Select(t => t.TargetID + " " + t.Biome + " " + t.RewardCoins
                        + " adds: " + string.Join(", ", t.Adds.Select(a => a.Count + "x " + a.ID))));
                case "menu" when w.Length >= 2:
                    // Everything after "menu" is the name, so a key with spaces still matches the
                    // Section|Key text built on the next line.
                    string name = line.Substring(4).Trim();
                    _setting = BountyAddsPlugin.BountyAdds.Values.FirstOrDefault(e => e.Definition.Section + "|" + e.Definition.Key == name);
                    return () => Menu(new Dictionary<int, string>(), -1);
                case "type" when w.Length >= 2:
                    // Split in three so the typed text keeps its spaces: "type 4 wolf pack" puts
                    // "wolf pack" into field 4, and "type 4" alone puts an empty string.
                    string[] typed = line.Split(new[] { ' ' }, 3);
                    var text = new Dictionary<int, string> { [int.Parse(typed[1], CultureInfo.InvariantCulture)] = typed.Length > 2 ? typed[2] : "" };
                    return () => Menu(text, -1);
                case "click" when w.Length == 2:
                    int clicked = int.Parse(w[1], CultureInfo.InvariantCulture);
                    return () => Menu(new Dictionary<int, string>(), clicked);
                default:
                    return () => "unknown line: " + line;
            }
        }

        /// <summary>
        /// Draws the chosen setting with the typed fields and clicked index (-1 for none) and reads
        /// its value afterwards, so the answer shows what this draw changed.
        /// </summary>
        private static string Menu(IDictionary<int, string> typed, int clicked)
        {
            if (_setting == null) return "no such setting";
            string frame = Game.Draw(_setting, typed, clicked);
            if (frame == null) return "no custom drawer";
            return frame + "\nvalue: " + ((ConfigEntry<string>)_setting).Value;
        }

        private static Heightmap.Biome ParseBiome(string text)
        {
            // Case-insensitive, so "meadows" works; a name that is no member throws
            // ArgumentException, which Main turns into cannot read.
            return (Heightmap.Biome)Enum.Parse(typeof(Heightmap.Biome), text, true);
        }

        private static Character Creature(string number)
        {
            int n = int.Parse(number, CultureInfo.InvariantCulture);
            // Numbers start at 1; zero, negatives or numbers past the end give null and a
            // no-such-creature answer.
            return n >= 1 && n <= _creatures.Count ? _creatures[n - 1] : null;
        }

        private static string Describe(Character c)
        {
            return "#" + (_creatures.IndexOf(c) + 1) + " " + c.gameObject.name + " level " + c.GetLevel()
                + " health " + c.GetHealth().ToString("0.##", CultureInfo.InvariantCulture)
                + "/" + c.GetMaxHealth().ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
