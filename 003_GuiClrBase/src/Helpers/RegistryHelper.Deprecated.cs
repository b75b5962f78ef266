using System;

namespace GuiClr.Base.Helpers
{
    /// <summary>
    /// The *Deprecated names the callers use for the static members of RegistryHelper
    /// (the same keys; GuiClr.App.Helpers.RegistryHelperDeprecated wraps the same members).
    /// </summary>
    public partial class RegistryHelper
    {
        public static String GetRegistryValueDeprecated(String pName, String pDefaultValue) { return GetRegistryValue(pName, pDefaultValue); }
        public static bool GetRegistryValueDeprecated(String pName, bool bDefaultValue) { return GetRegistryValue(pName, bDefaultValue); }
        public static int GetRegistryValueDeprecated(String pName, int defaultValue) { return GetRegistryValue(pName, defaultValue); }
        public static String GetRegistryValueLocalMachineDeprecated(String pName, String pDefaultValue) { return GetRegistryValueLocalMachine(pName, pDefaultValue); }
        public static void SetRegistryValueDeprecated(String pName, String pValue) { SetRegistryValue(pName, pValue); }
        public static void SetRegistryValueDeprecated(String pName, bool bValue) { SetRegistryValue(pName, bValue); }
        public static void SetRegistryValueDeprecated(String pName, int value) { SetRegistryValue(pName, value); }
    }
}
