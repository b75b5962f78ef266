using System;
using System.Collections.Generic;
using GuiClr.Base.Controls;
using CmnClient.Input;
using NativeHandles;
using InputVC = GuiClr.Common.ViewControls.InputVC;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{

/// <summary>
/// The input page's construction and commit: one action picker per button of the attached
/// controller and the mirror choice, or a note when no controller is attached. While the page is
/// open the controller's buttons light their picker instead of running their action.
/// </summary>
internal partial class InputSetupPage
{
   public InputSetupPage() {
      m_pInputVC = new InputViewControlRef( new InputVC() );
      m_pInputVC.op_MemberSelection().Initialize();
      m_nameLabel = new System.Windows.Forms.Label();
      m_noInputLabel = new Label();
      m_installLabel = new Label();
      m_installButton = new Button();
      m_inputMirror = new CheckBox();
      m_buttonActions = new List<InputActionPicker>();
      m_pNativeImpl = new InputSetupNativeHolder();

      Construct_();
      AddControls_();

      m_pInputVC.op_MemberSelection().Enabled = false;
      m_pInputVC.op_MemberSelection().Button += OnButton_;
   }

   /// <summary>
   /// Writes each picker's action to its button and the mirror choice to the controller.
   /// </summary>
   public void CommitSettings() {
      InputVC pInputVC = m_pInputVC.op_MemberSelection();
      for( int i = 0; i < m_buttonActions.Count; i++ ) {
         pInputVC.SetButtonAction( (byte)i, m_buttonActions[i].Action );
      }
      if( m_bHasInput ) {
         pInputVC.Mirror = m_inputMirror.Checked;
      }
   }

   protected override bool OnCommit_( bool b ) {
      CommitSettings();
      return true;
   }

   /// <summary>
   /// The install label and button are not shown: the controller's driver comes with the host's
   /// installer, which is not part of these sources.
   /// </summary>
   protected override void AddControls_() {
      InputVC pInputVC = m_pInputVC.op_MemberSelection();
      m_bHasInput = pInputVC.IsConnected;

      if( !m_bHasInput ) {
         m_noInputLabel.Text = Localization.GetString( "InputSetupPageNoInput" );
         m_noInputLabel.ResizeToMaxWidth( GuiClr.Layout.ScaleX( 400 ) );
         GuiClr.Layout.Position( m_noInputLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer );
         Controls.Add( m_noInputLabel );
         return;
      }

      m_nameLabel.Text = pInputVC.DeviceName;
      m_nameLabel.AutoSize = true;
      GuiClr.Layout.Position( m_nameLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer );
      Controls.Add( m_nameLabel );

      System.Windows.Forms.Control pAbove = m_nameLabel;
      for( byte buttonIdx = 0; buttonIdx < pInputVC.ButtonCount; buttonIdx++ ) {
         InputActionPicker pPicker = new InputActionPicker( buttonIdx );
         pPicker.Action = pInputVC.GetButtonAction( buttonIdx );
         GuiClr.Layout.PositionBelow( pPicker, pAbove );
         Controls.Add( pPicker );
         m_buttonActions.Add( pPicker );
         pAbove = pPicker;
      }

      m_inputMirror.Text = Localization.GetString( "InputSetupPageMirror" );
      m_inputMirror.Checked = pInputVC.Mirror;
      m_inputMirror.ResizeToMaxWidth( GuiClr.Layout.ScaleX( 400 ) );
      GuiClr.Layout.PositionBelow( m_inputMirror, pAbove );
      Controls.Add( m_inputMirror );
   }
}

} // GuiClr.Client.SetupWindows
