/*
 * Which door events to keep: granted, denied, or all.
 */
namespace GuiClr.Search.SearchProviders
{
    public enum DoorEventFilter
    {
        Granted,
        Denied,
        All
    }
}
