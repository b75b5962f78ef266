using System;

namespace GuiClr.App.Helpers
{
    /// <summary>
    /// Bit-flag controls which logins are allowed where.
    /// Local users are allowed LoginLocal, on-prem servers only (FRS App)
    /// Cloud users are allowed only LoginCloud, only via Cloud (VSS)
    /// </summary>
    [Flags]
    public enum LoginPolicies
    {
        /// <summary>
        /// Flags enum; a policy may combine Local and Cloud, and None allows no login.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// This login mode only shows Unlicensed Users
        /// </summary>
        Local = 0x1,

        /// <summary>
        /// Values must stay distinct powers of two so that combined flags can be tested bitwise.
        /// </summary>
        Cloud = 0x2,

        /// <summary>
        /// The site login tab asks for the cloud (ACS) login by this name.
        /// </summary>
        ACS = Cloud,
    }
}
