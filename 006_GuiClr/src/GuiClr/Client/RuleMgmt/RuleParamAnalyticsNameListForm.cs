/*
 * Lets a rule parameter take either any name or a chosen set of names from a list view, using two
 * radio buttons and OK and Cancel buttons. The form keeps a cluster id, a read-only directory view
 * and two string sets for the initial selection and the options. The directory view is the one
 * resource released by the cleanup step. IsSelected drives the two buttons so that one of them is
 * checked after each set. The radio-button handler enables the list only for select.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;

   using Owl;

   using GuiClr.App;
   using GuiClr.Base.Controls;
   using GuiClr.Controls;
   using Button = System.Windows.Forms.Button;

   internal class RuleParamAnalyticsNameListForm : WindowsFormsWindow
   {
      private readonly RadioButton        m_anyButton;
      private readonly RadioButton        m_selectButton;
      private FlickerFreeListView         m_pNamesListView;
      private readonly Button             m_okButton;
      private readonly Button             m_cancelButton;
      private ClusterGid                  m_pClusterGid;
      private IReadOnlyDirectoryView      m_pDirectoryView;
      private HashSet<String>             m_initialSelection;
      private HashSet<String>             m_options;

      /// <summary>
      /// The null check lets dispose run when no directory view was ever assigned.
      /// </summary>
      private void DisposeUnmanagedResources_()
      {
         if( m_pDirectoryView != null )
         {
            m_pDirectoryView.Dispose();
         }
      }

      public bool IsSelected
      {
         get
         {
            // With only any and select there is no none state, so this reads true only when select
            // is checked.
            if( m_selectButton.Checked )
            {
               return true;
            }
            return false;
         }
         set
         {
            // Both buttons are written explicitly rather than relying on radio grouping: true
            // checks select, and false checks any.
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
         // The names list is editable only while select is checked.
         m_pNamesListView.Enabled = m_selectButton.Checked;
      }

      /// <summary>
      /// The directory view is released only on this disposing path, through the cleanup step. It
      /// runs before the base dispose, and the buttons are disposed last inside finally.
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
