// The host's part, played here because the game, its loader and its settings menu are not:
// loading the plug-ins, placing terrain and creatures, hits, bounty registration and drawing a
// setting in the menu.
using System;
using System.Collections.Generic;
using System.IO;
using BepInEx;
using BepInEx.Configuration;
using EpicLoot;
using Meltemex.BountiesAdds;
using UnityEngine;

namespace Meltemex.Example
{
    public static class Game
    {
        private static readonly Dictionary<Heightmap.Biome, Vector3> _terrain = new Dictionary<Heightmap.Biome, Vector3>();
        private static BountiesReworked.Plugin _bounties;

        /// <summary>
        /// Loads the plug-ins as BepInEx does: each added to a GameObject so that its Awake runs,
        /// the bounty mod first, as the hard dependency of BountiesAdds.
        /// </summary>
        public static void Load(string configPath)
        {
            Directory.CreateDirectory(configPath);
            Paths.ConfigPath = configPath;
            _bounties = new GameObject("BountiesReworked").AddComponent<BountiesReworked.Plugin>();
            new GameObject("BountyScale").AddComponent<BountyScale.Plugin>();
            new GameObject("BountiesAdds").AddComponent<BountyAddsPlugin>();
        }

        /// <summary>
        /// Places terrain of the biome if there is none yet, and there a creature of that base
        /// health, a Player where the prefab is Player. It starts in the next frame.
        /// </summary>
        public static Character Spawn(string prefab, Heightmap.Biome biome, float health)
        {
            Vector3 place;
            if (!_terrain.TryGetValue(biome, out place))
            {
                place = new Vector3(1000f * _terrain.Count, 0f, 0f);
                var tile = new GameObject("Terrain " + biome).AddComponent<Heightmap>();
                tile.transform.position = place;
                tile.m_biome = biome;
                _terrain[biome] = place;
            }
            var creature = new GameObject(prefab + "(Clone)");
            creature.transform.position = place;
            creature.AddComponent<ZNetView>();
            Character character = prefab == "Player" ? creature.AddComponent<Player>() : creature.AddComponent<Character>();
            character.m_health = health;
            return character;
        }

        /// <summary>
        /// Loads the creature again as the game does when its zone or world loads: a new object in
        /// the same place on the same saved state, which keeps its level and health. It starts in the
        /// next frame.
        /// </summary>
        public static Character Reload(Character old)
        {
            ZNetView.Loading = old.GetComponent<ZNetView>().GetZDO();
            var character = Spawn(old.gameObject.name.Replace("(Clone)", ""), Heightmap.FindBiome(old.transform.position), old.m_health);
            character.SetLevel(old.GetLevel());
            character.SetMaxHealth(old.GetMaxHealth());
            character.SetHealth(old.GetHealth());
            return character;
        }

        /// <summary>The attacker hits the target; returns the damage that the target took.</summary>
        public static float Hit(Character attacker, Character target, float damage)
        {
            var hit = new HitData();
            hit.m_damage.m_damage = damage;
            hit.SetAttacker(attacker);
            float before = target.GetHealth();
            target.Damage(hit);
            return before - target.GetHealth();
        }

        public static void Register(string targetId, Heightmap.Biome biome, int coins)
        {
            _bounties.TryRegisterBounties(new[] { new BountyTargetConfig { TargetID = targetId, Biome = biome, RewardCoins = coins } });
        }

        /// <summary>
        /// The settings menu's part: finds CustomDrawer by name in the entry's tags and calls it
        /// within one GUI frame with the user's input. Returns the frame as text, or null where the
        /// entry has no custom drawer.
        /// </summary>
        public static string Draw(ConfigEntryBase entry, IDictionary<int, string> typed, int clicked)
        {
            foreach (object tag in entry.Description.Tags)
            {
                var draw = tag.GetType().GetField("CustomDrawer")?.GetValue(tag) as Action<ConfigEntryBase>;
                if (draw == null) continue;
                GUILayout.BeginFrame(typed, clicked);
                draw(entry);
                return GUILayout.EndFrame();
            }
            return null;
        }
    }
}
