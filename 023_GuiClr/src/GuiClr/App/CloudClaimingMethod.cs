/*
 * Cloud claiming methods: activation code is 1, anonymous is 2, and 0 is Unknown.
 */
namespace GuiClr.App
{
    public enum CloudClaimingMethod
    {
        Unknown = 0,
        ActivationCode = 1,
        Anonymous = 2
    }
}
