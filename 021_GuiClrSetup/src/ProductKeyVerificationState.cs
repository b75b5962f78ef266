/*
 * Verification states of a product key: incomplete, invalid or verified.
 */
namespace GuiClr.Setup
{
    public enum ProductKeyVerificationState
    {
        Incomplete,
        Invalid,
        Verified
    }
}
