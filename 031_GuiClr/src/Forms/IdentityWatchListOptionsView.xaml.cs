/*
 * Code-behind for the watch list options view; its constructor only loads the view's markup
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.Bookmarks;
using GuiClr.Controls;
using GuiClr.Iotas;

namespace GuiClr.Forms
{
    public partial class IdentityWatchListOptionsView : UserControl
    {
        #region Constructor

        public IdentityWatchListOptionsView ()
        {
            InitializeComponent();
        }

        #endregion Constructor 
    }
}
