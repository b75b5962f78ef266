using System;

namespace GuiClr.App
{
    /// <summary>
    /// Each claiming method is one bit, so a node may support both.
    /// </summary>
    [Flags]
    public enum CloudCapabilities
    {
        None = 0,
        VerifiedClaiming = 1 << 0,
        AnonymousClaiming = 1 << 1,
        // The cloud page's (021) names; unclaiming has no counterpart (a bit of its own).
        Activation = VerifiedClaiming,
        Anonymous = AnonymousClaiming,
        UnClaim = 1 << 2
    }
}
