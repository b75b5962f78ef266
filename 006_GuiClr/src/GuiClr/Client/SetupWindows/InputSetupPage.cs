/*
 * Defines a setup page, offered only for client targets, that shows input-device button presses on
 * a list of InputActionPicker controls. OnButton_ takes button events from the wrapped InputVC and
 * marks the matching picker as pressed. Destruct_ re-enables that VC and unhooks the handler
 * before the child controls are cleared. Dispose then releases the native implementation and the
 * remaining controls, and finally the VC reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using CmnClient.Input;
using Eagle;
using NativeHandles;

namespace GuiClr.Client.SetupWindows
{

internal partial class InputSetupPage : SetupPage
{
   readonly InputViewControlRef    m_pInputVC;
   readonly System.Windows.Forms.Label m_nameLabel;
   readonly Label                  m_noInputLabel;
   readonly Label                  m_installLabel;
   readonly Button                 m_installButton;
   bool                            m_bHasInput;
   readonly CheckBox               m_inputMirror;
   readonly List<InputActionPicker> m_buttonActions;
   readonly InputSetupNativeHolder m_pNativeImpl;

   new static public bool IsAvailable( ref SetupAvailabilityInfo_t info ) {
      return (info.targetType & SetupTargetType_t.client)==SetupTargetType_t.client;
   }

   new static public Image GetImage() {
      return ResourceLoader.GetBitmap( "Input" );
   }

   private void Construct_() {
      m_bHasInput = false;
      // This page offers only Cancel and OK.
      SetupButtons = SetupButton_t.cancel | SetupButton_t.ok;
   }

   private void Destruct_() {
      // The handler is unhooked before the controls are cleared, so later button events no longer
      // reach this page.
      m_pInputVC.op_MemberSelection().Enabled = true;
      m_pInputVC.op_MemberSelection().Button -= OnButton_;
      Controls.Clear();
   }

   unsafe private InputSetupPageNativeImpl* NativeImpl {
      get { return m_pNativeImpl.GetRef(); }
   }

   private void OnButton_( byte buttonIdx, bool bPressed ) {

      // Indexes past the picker list are ignored: with four pickers, button 5 changes nothing.
      // buttonIdx is a byte, so it is never negative.
      if( buttonIdx < m_buttonActions.Count ) {
         m_buttonActions[buttonIdx].Pressed = bPressed;
      }
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            try {
               base.Dispose( true );
            }
            finally {
               try {
                  m_pNativeImpl.Dispose();
               }
               finally {
                  try {
                     m_inputMirror.Dispose();
                  }
                  finally {
                     try {
                        m_installButton.Dispose();
                     }
                     finally {
                        try {
                           m_installLabel.Dispose();
                        }
                        finally {
                           try {
                              m_noInputLabel.Dispose();
                           }
                           finally {
                              try {
                                 m_nameLabel.Dispose();
                              }
                              finally {
                                 // Released last, after Destruct_ has finished using the VC; this
                                 // drops its reference count.
                                 m_pInputVC.Dispose();
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }
      else {
         base.Dispose( false );
      }
   }
}

} // GuiClr.Client.SetupWindows
