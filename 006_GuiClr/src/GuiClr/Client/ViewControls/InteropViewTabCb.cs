/*
 * Declares an assembly-internal unsafe callback receiving a Uuid pointer and a pointer to a view
 * tab record.
 */
using system = System;
using interop = System.Runtime.InteropServices;

namespace GuiClr.Client.ViewControls
{
    internal unsafe delegate void InteropViewTabCb( Eagle.Uuid* id, boost.ViewTab* pViewTab );
}
