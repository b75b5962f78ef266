/*
 * Lets a rule choose either all face watchlists or specific ones, which are checked in a list
 * view, with two radio buttons and OK and Cancel buttons. Two handlers apply the same rule: OK is
 * enabled only when any is chosen or at least one list item is checked. IsAllWatchListsSelected
 * reports the any button and IsSelected reports the select button. The setter keeps exactly one of
 * these buttons checked.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System;
   using System.Windows.Forms;

   using GuiClr.Controls;
   using GuiClr.Base.Controls;
   using GuiClr.Forms;
   using Button = System.Windows.Forms.Button;

   internal class RuleParamFaceWatchlistListForm : WindowsFormsWindow
   {
      private readonly RadioButton        m_anyButton;
      private readonly RadioButton        m_selectButton;
      private FlickerFreeListView         m_pWatchlistListView;
      private readonly Button             m_okButton;
      private readonly Button             m_cancelButton;

      private IdentityWatchListProxy      m_watchlistProxy;

      private void DisposeUnmanagedResources_()
      {
      }

      /// <summary>
      /// This is the opposite of IsSelected only while one button is checked, which the IsSelected
      /// setter ensures.
      /// </summary>
      public bool IsAllWatchListsSelected
      {
         get { return m_anyButton.Checked; }
      }

      public bool IsSelected
      {
         get
         {
            if( m_selectButton.Checked )
            {
               return true;
            }
            return false;
         }
         set
         {
            // True checks select and false checks any, with both buttons written explicitly.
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
         m_pWatchlistListView.Enabled = m_selectButton.Checked;
         // With select checked and no items checked, OK is disabled. Checking one item makes the
         // count 1 and enables it; switching to any enables it regardless of the count.
         m_okButton.Enabled = (m_anyButton.Checked || m_pWatchlistListView.CheckedItems.Count > 0);
      }

      private void OnCheckedItemsChanged_( object sender, ItemCheckedEventArgs e )
      {
         // ItemChecked is raised after the item's state changes, so the count already includes the
         // item being toggled.
         m_okButton.Enabled = (m_anyButton.Checked || m_pWatchlistListView.CheckedItems.Count > 0);
      }

      /// <summary>
      /// Cleanup runs first, and then the base and the buttons are disposed in finally. A false
      /// disposing flag runs only the base dispose.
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
