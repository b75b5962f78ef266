/*
 * LPR service states: unknown, disabled, started or failed, numbered 0 to 3.
 */
namespace GuiClr.Audit
{
    public enum LprServiceState
    {
        Unknown = 0,
        Disabled = 1,
        Started = 2,
        Failed = 3,
    }
}
