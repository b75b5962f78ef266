/*
 * Login failover reasons: unknown, emergency override failure or dual authentication failure,
 * valued 0 to 2.
 */
namespace GuiClr.App.Enums
{
    public enum LoginFailoverReason
    {
        unknown,
        emergencyOverrideFailure,
        dualAuthFailure
    }
}
