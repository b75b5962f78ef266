/*
 * Lifecycle states of a search session and the callback for state changes.
 */
namespace GuiClr.Search
{
    public enum SearchSessionState
    {
        Initialized,
        Pending,
        Searching,
        Stopped,
        Aborted,
        Completed
    }

    public delegate void SearchSessionStateChangedHandler(SearchSessionState newState);
}
