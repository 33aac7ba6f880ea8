/*
 * Adds a Harmony postfix to a TryRegisterBounties method, found at runtime, so that the adds are
 * applied each time that method returns.
 */
using System;
using System.Reflection;
using HarmonyLib;

namespace Meltemex.BountiesAdds
{
    [HarmonyPatch]
    internal static class RegisterPostfix
    {
        /// <summary>
        /// Harmony calls this to choose the patch target. The first loaded assembly with either
        /// type name and that method wins, and if none has it, the empty Dummy is returned so there
        /// is still a method to patch.
        /// </summary>
        private static MethodBase TargetMethod()
        {
            Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
            for (int i = 0; i < asms.Length; i++)
            {
                Type t = asms[i].GetType("DigitalrootBountiesFixed")
                         ?? asms[i].GetType("Meltemex.BountiesReworked.Plugin");
                if (t == null) { continue; }
                MethodInfo m = t.GetMethod("TryRegisterBounties",
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (m != null) { return m; }
            }
            return typeof(RegisterPostfix).GetMethod("Dummy",
                BindingFlags.NonPublic | BindingFlags.Static);
        }
        private static void Dummy() { }
        private static void Postfix()
        {
            // Every exception is caught so that none reaches the patched method's caller, and it
            // is logged only when Log is set.
            try { BountyAddsPlugin.TryApply(true); }
            catch (Exception e) { if (BountyAddsPlugin.Log != null) { BountyAddsPlugin.Log.LogWarning("Adds postfix: " + e.Message); } }
        }
    }
}
