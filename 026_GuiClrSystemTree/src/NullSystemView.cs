/*
 * An empty system view: it uses a default view state and never creates child nodes.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.WpfBase;

namespace GuiClr.SystemTree
{
    public class NullSystemView : SystemView
    {
        public NullSystemView()
            : base(new ViewState())
        {
        }

        protected override void CreateChildNodes_()
        {
        }
    }
}
