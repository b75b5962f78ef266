using System;
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Client.SetupWindows
{
    // Summary:
    //     A button that activates a setup page in a pane mode
    class SetupPaneButton : GuiClr.Base.Controls.Button
    {
        // Summary:
        //     Creates a SetupPaneButton
        //
        // Parameters:
        //   pPageInfo:
        //     The setup page that this button represents
        //   pParentForm:
        //     The parent form of this button
        public SetupPaneButton( ISetupPageInformation pPageInfo, SetupWindowsForm pParentForm )
        {
            m_pPageInfo = pPageInfo;
            m_pParentForm = pParentForm;
            // Anything thrown while the button takes its title, text and image disposes the button
            // before the exception is rethrown.
            try
            {
                this.Title = m_pPageInfo.GetString();
                this.TitleScale = 1.0;
                this.Text = m_pPageInfo.GetDescription();
                this.Image = m_pPageInfo.GetImage();
                MouseClick += OnMouseClick_;
            }
            catch ( Exception )
            {
                this.Dispose( true );
                throw;
            }
        }

        // Summary:
        //     Handles the OnMouseClick event.  It signals the parent form to show the page
        //     represented by this button
        protected void OnMouseClick_( object b, MouseEventArgs e )
        {
            // An empty parent is passed by reference, and the form fills it in while showing the
            // page.
            SetupPageParent parent = default( SetupPageParent );
            m_pParentForm.ShowSetupPage( m_pPageInfo, ref parent );
        }

        // Summary:
        //     The setup page that this button represents
        protected ISetupPageInformation m_pPageInfo;
        // Summary:
        //     The parent form of this button
        protected SetupWindowsForm m_pParentForm;
    }
}
