/*
 * Defines a selection of one Gid and one panel, with Select overloads setting either or both, and
 * separate events announcing changes to each.
 */
using GuiClr.App;
using GuiClr.SavedViews;
using System.Windows;

namespace GuiClr.App
{
    public interface SelectionManager
    {
        void Clear();
        void Select(Gid gid);
        void Select(Gid gid, ChildPanel panel);
        void Select(ChildPanel panel);
        Gid SelectedObject { get; }
        ChildPanel SelectedPanel { get; }
        bool IsEmpty { get; }
        event VoidHandler SelectionChanged;
        event ChildPanelHandler SelectedPanelChanged;
    }
}
