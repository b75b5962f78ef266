/*
 * Reports the error outcome of loading a hierarchy.
 */
using EagleClr;

namespace GuiClr.App
{
    public delegate void HierarchyLoadedHandler(EagleClr.Error error);
}
