/*
 * Presents a three-way choice for a rule parameter as radio buttons: none, any, or a selection
 * made in a system tree, with OK and Cancel buttons. IsSelected maps the buttons to one flag and
 * back. The radio-button handler keeps the tree enabled only while select is checked. Dispose runs
 * the local cleanup step, then the base dispose, then the buttons.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System;
   using System.Windows.Forms;

   using Owl;

   using GuiClr.App;
   using GuiClr.Controls;
   using GuiClr.SystemTree;

   internal class RuleParamAccessControlInputListForm : WindowsFormsWindow
   {
      private readonly RadioButton m_noneButton;
      private readonly RadioButton m_anyButton;
      private readonly RadioButton m_selectButton;
      private SystemTreeWinForms m_pSystemTree;
      private readonly Button     m_okButton;
      private readonly Button     m_cancelButton;

      private void DisposeUnmanagedResources_()
      {
      }

      public bool IsSelected
      {
         get
         {
            // Any and select both read as selected; only the none button gives false.
            if( m_anyButton.Checked || m_selectButton.Checked )
            {
               return true;
            }
            return false;
         }
         set
         {
            // A true value keeps whichever of any or select is already chosen. It switches to any
            // only when none was checked: none checked gives any checked and select unchecked.
            if( value )
            {
               if( m_noneButton.Checked )
               {
                  m_anyButton.Checked = true;
                  m_selectButton.Checked = false;
               }
               m_noneButton.Checked = false;
            }
            else
            {
               // A false value checks none and clears the other two.
               m_noneButton.Checked = true;
               m_anyButton.Checked = false;
               m_selectButton.Checked = false;
            }
         }
      }

      private void OnRadioButtonsChanged_( object sender, EventArgs e )
      {
         // Tied directly to the select button, so choosing any or none disables the tree.
         m_pSystemTree.Enabled = m_selectButton.Checked;
      }

      /// <summary>
      /// Disposal of the base and the buttons sits in finally, so it happens even if cleanup
      /// throws. A false disposing flag runs only the base dispose.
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
               m_noneButton.Dispose();
            }
         }
         else
         {
            base.Dispose( disposing );
         }
      }
   }
}
