/*
 * Countable privileges. Only MaximumRules is defined, and at 0 it is also the enum's default.
 */
namespace GuiClr.App
{
    public enum CountPrivilege
    {
        MaximumRules = 0
    }
}
