/*
 * Wraps each of four handler delegate types in a reference-type holder with one public pDelegate
 * field that can be read or replaced through a shared object.
 */
using GuiClr.Client.ViewControls;

namespace GuiClr.ControlTemplates
{
    internal class RootInfoHolder
    {
        public GuiClr.Client.ViewControls.RootInfoHandler pDelegate;
    }

    internal class EntityInfoHolder
    {
        public GuiClr.Client.ViewControls.EntityInfoHandler pDelegate;
    }

    internal class TextSourceInfoHolder
    {
        public GuiClr.Client.ViewControls.TextSourceInfoHandler pDelegate;
    }

    internal class TextSourceListInfoHolder
    {
        public GuiClr.Client.ViewControls.TextSourceListInfoHandler pDelegate;
    }
}
