/*
 * Dialog for choosing an analytics activity level from a fixed three-entry dropdown of none,
 * motion only and all, with all as the default. InitUIComponents_ sets the texts, sizes, dialog
 * buttons and form style. InitUILayouts_ then positions the controls from those sizes, so it must
 * run after the components are set up. On dispose, the child controls are first removed from the
 * form's collection. The base dispose then runs, and the disposing path disposes the four controls
 * itself.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System.Drawing;
   using System.Windows.Forms;

   using Owl;

   using GuiClr.Controls;

   internal class RuleParamRenderAnalyticsActivityForm : WindowsFormsWindow
   {
      private readonly Label       m_analyticsActivityLabel;
      private readonly ComboBox    m_analyticsActivityComboBox;
      private readonly Button      m_okButton;
      private readonly Button      m_cancelButton;

      /// <summary>
      /// Disposes unmanaged resources.  Can be called from any thread
      /// </summary>
      private void DisposeUnmanagedResources_()
      {
         DisposeUnmanagedResourcesGuiThread_();
      }

      /// <summary>
      /// Disposes unmanaged resources.  Can only be called from gui thread
      /// </summary>
      private void DisposeUnmanagedResourcesGuiThread_()
      {
         // Removing the children keeps the base form dispose from disposing them, so they are
         // disposed explicitly afterwards on the disposing path.
         Controls.Clear();
      }

      private void InitUIComponents_()
      {
         m_analyticsActivityLabel.AutoSize = true;
         // With AutoSize on, the label's width follows this text, and the layout step uses that
         // width.
         m_analyticsActivityLabel.Text = Localization.GetString( "VideoAnalyticsActivityText" );

         // The order fixes the indices: 0 is none, 1 is motion only and 2 is all.
         m_analyticsActivityComboBox.Items.AddRange( new object[] {
            Localization.GetString( "NoneText" ),
            Localization.GetString( "MotionOnlyText" ),
            Localization.GetString( "AllText" ) } );
         // Index 2 makes all the default choice.
         m_analyticsActivityComboBox.SelectedIndex = 2;
         // DropDownList stops free text, so the value is always one of the three entries.
         m_analyticsActivityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         m_analyticsActivityComboBox.Width = 250;

         m_okButton.Text = Localization.GetString( "OkButtonText" );
         // Setting DialogResult makes the button close a modal dialog with OK; cancel does the
         // same with Cancel.
         m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         m_okButton.Size = RuleMgmt.Layout.s_defaultButtonSize;

         m_cancelButton.Text = Localization.GetString( "CancelButtonText" );
         m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         m_cancelButton.Size = RuleMgmt.Layout.s_defaultButtonSize;

         Controls.Add( m_analyticsActivityLabel );
         Controls.Add( m_analyticsActivityComboBox );
         Controls.Add( m_okButton );
         Controls.Add( m_cancelButton );

         // These map Enter to OK and Esc to Cancel.
         AcceptButton = m_okButton;
         CancelButton = m_cancelButton;

         Text = Localization.GetString( "RuleParamAnalyticsActivityTitle" );
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MinimizeBox = false;
         MaximizeBox = false;
      }

      private void InitUILayouts_()
      {
         m_analyticsActivityComboBox.Top = RuleMgmt.Layout.s_formBuffer;
         // The label is centred vertically on the combo box, so the combo's top must be set first.
         m_analyticsActivityLabel.Top = RuleMgmt.Layout.VCenter( m_analyticsActivityLabel, m_analyticsActivityComboBox );

         m_analyticsActivityLabel.Left = RuleMgmt.Layout.s_formBuffer;
         // The combo starts one control buffer to the right of the label's right edge.
         m_analyticsActivityComboBox.Left = m_analyticsActivityLabel.Right + RuleMgmt.Layout.s_controlBuffer;

         // For example, a 100-pixel label and the 250-pixel combo give 350. The width adds the
         // side buffer and two form buffers; the height adds the top buffer, the combo height and
         // two form buffers.
         int labelPlusTxtWidth = m_analyticsActivityLabel.Width + m_analyticsActivityComboBox.Width;
         ClientSize = new Size(
            RuleMgmt.Layout.s_groupBoxBufferSide + RuleMgmt.Layout.s_formBuffer * 2 + labelPlusTxtWidth,
            RuleMgmt.Layout.s_groupBoxBufferTop + m_analyticsActivityComboBox.Height + RuleMgmt.Layout.s_formBuffer * 2 );
         // The button row is measured from the bottom of the client area, so ClientSize must be
         // set before this point.
         int buttonTop = ClientSize.Height - m_cancelButton.Height - RuleMgmt.Layout.s_formBuffer;
         const int buffer = 1; // For focus rectangle
         // The cancel button's right edge lines up with the combo's right edge, plus one pixel.
         RuleMgmt.Layout.Position( m_cancelButton, m_analyticsActivityComboBox.Right - m_cancelButton.Width + buffer, RuleMgmt.Layout.s_controlBuffer + buttonTop );
         // OK is placed to the left of cancel, so cancel must be positioned first.
         RuleMgmt.Layout.PositionLeftOf( m_okButton, m_cancelButton );
      }

      /// <summary>
      /// A true disposing flag clears the children, disposes the base and then disposes each
      /// control. A false flag only clears the children and disposes the base.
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
               m_analyticsActivityComboBox.Dispose();
               m_analyticsActivityLabel.Dispose();
            }
         }
         else
         {
            try
            {
               DisposeUnmanagedResourcesGuiThread_();
            }
            finally
            {
               base.Dispose( disposing );
            }
         }
      }
   }
}
