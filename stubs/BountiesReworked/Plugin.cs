// Stand-in for the bounty mod that BountiesAdds depends on: a plug-in whose TryRegisterBounties
// adds the bounty targets it is handed to the loot mod's live list.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BepInEx;
using EpicLoot;

namespace Meltemex.BountiesReworked
{
    [BepInPlugin("meltemex.mod.bounties.reworked", "BountiesReworked", "1.0.0")]
    public class Plugin : BaseUnityPlugin
    {
        // Kept out of line so that a Harmony patch reaches every caller.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryRegisterBounties(IEnumerable<BountyTargetConfig> targets)
        {
            BountyList.Targets.AddRange(targets);
        }
    }
}
