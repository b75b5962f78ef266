/*
 * A view window variant that supplies its own menu and toolbar through the factory overrides, both
 * built without the main window items.
 */
using System.Windows.Forms;

using GuiClr.ViewWindow;

namespace GuiClr.ClientApp
{
    public class ViewWindow : GuiClr.ViewWindow.ViewWindow
    {
        public ViewWindow()
        {
        }

        private void Construct_()
        {
        }

        private void Destruct_()
        {
        }
        
        protected override System.Windows.Forms.MenuStrip CreateMenu_()
        {
            // The null main window leaves out the main-window-only menu items, and true adds the
            // close window item.
            return (new MainMenu(this, null, true));
        }

        protected override System.Windows.Forms.ToolStrip CreateToolbar_()
        {
            // false tells the toolbar it does not belong to the main window.
            return (new MainToolbar(this, false));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
               try
               {
                   Destruct_();
               }
               finally
               {
                   base.Dispose(true);
               }
            }
            else
            {
               try
               {
               }
               finally
               {
                   base.Dispose(false);
               }
            }
        }
    }
}
