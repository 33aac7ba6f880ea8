// Stand-in for the loot mod that owns the live bounty target list: the target and add types,
// and the list itself.
using System.Collections.Generic;

namespace EpicLoot
{
    public class BountyTargetConfig
    {
        public string TargetID;
        public Heightmap.Biome Biome;
        public int RewardCoins;
        public List<BountyTargetAddConfig> Adds = new List<BountyTargetAddConfig>();
    }

    public class BountyTargetAddConfig
    {
        public string ID;
        public int Count;
    }

    public static class BountyList
    {
        /// <summary>The live bounty targets.</summary>
        public static readonly List<BountyTargetConfig> Targets = new List<BountyTargetConfig>();
    }
}
