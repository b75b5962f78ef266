/*
 * Lets a rule take either any LPR watchlist or selected ones from a list view, using two radio
 * buttons and OK and Cancel buttons. The form holds a watchlist manager reference. IsSelected maps
 * the select button to a flag and back, keeping one button checked. The radio-button handler
 * enables the list only for select. Dispose cleans up, then disposes the base and the buttons.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System;
   using System.Windows.Forms;

   using GuiClr.Controls;
   using GuiClr.Base.Controls;
   using GuiClr.LprWatchlistMgmt;
   using Button = System.Windows.Forms.Button;

   internal class RuleParamLprWatchlistListForm : WindowsFormsWindow
   {
      private readonly RadioButton        m_anyButton;
      private readonly RadioButton        m_selectButton;
      private FlickerFreeListView         m_pWatchlistListView;
      private readonly Button             m_okButton;
      private readonly Button             m_cancelButton;
      /// <summary>
      /// Held by reference; the cleanup step does not release it.
      /// </summary>
      private LprWatchlistManager         m_watchlistManager;

      private void DisposeUnmanagedResources_()
      {
      }

      public bool IsSelected
      {
         get
         {
            // Only the select button counts as selected; the any button reads as false.
            if( m_selectButton.Checked )
            {
               return true;
            }
            return false;
         }
         set
         {
            // True checks select and clears any; false does the reverse. One button is always left
            // checked.
            if( value )
            {
               m_anyButton.Checked = false;
               m_selectButton.Checked = true;
            }
            else
            {
               m_anyButton.Checked = true;
               m_selectButton.Checked = false;
            }
         }
      }

      private void OnRadioButtonsChanged_( object sender, EventArgs e )
      {
         // Choosing any disables the list without changing which items it holds.
         m_pWatchlistListView.Enabled = m_selectButton.Checked;
      }

      /// <summary>
      /// The base and the buttons are disposed in finally after cleanup. The non-disposing path
      /// calls only the base dispose.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            try
            {
               DisposeUnmanagedResources_();
            }
            finally
            {
               base.Dispose( disposing );
               m_cancelButton.Dispose();
               m_okButton.Dispose();
               m_selectButton.Dispose();
               m_anyButton.Dispose();
            }
         }
         else
         {
            base.Dispose( disposing );
         }
      }
   }
}
