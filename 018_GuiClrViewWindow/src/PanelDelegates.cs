/*
 * Delegate signatures for panel events: armed panel updates, panel changes by index, index
 * notifications and swaps. PanelsSwappedHandler takes the right-hand index first.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    internal delegate void ActiveArmedPanelUpdate(Gid gid, IChildPanel panel);

    public delegate void PanelChangedHandler(int panelIndex, IChildPanel panel);

    public delegate void PanelIndexHandler(uint index);

    public delegate void PanelsSwappedHandler(int rhsIndex, int lhsIndex);
}
