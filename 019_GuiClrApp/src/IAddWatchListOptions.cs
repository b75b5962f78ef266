/*
 * Declares a closable form exposing a new watch list's name and description.
 */
using GuiClr.Controls;

namespace GuiClr.App
{
    public interface IAddWatchListOptions : IClosable
    {
        string WatchListName { get; }
        string WatchListDescription { get; }
    }
}
