/*
 * Four plain classes, each with one public field holding a single handler delegate of the matching
 * ViewControls type, so the delegate can be passed around inside an object reference.
 */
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
