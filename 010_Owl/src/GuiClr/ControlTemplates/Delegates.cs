/*
 * Four holder classes, each wrapping one public delegate field of one info handler type, so the
 * delegate can be stored as an object reference.
 */
using GuiClr.Client.ViewControls;

namespace GuiClr.ControlTemplates
{
    class RootInfoDelegateHolder
    {
        public RootInfoHandler pDelegate;
    }

    class EntityInfoDelegateHolder
    {
        public EntityInfoHandler pDelegate;
    }

    class TextSourceInfoDelegateHolder
    {
        public TextSourceInfoHandler pDelegate;
    }

    class TextSourceListInfoDelegateHolder
    {
        public TextSourceListInfoHandler pDelegate;
    }
}
