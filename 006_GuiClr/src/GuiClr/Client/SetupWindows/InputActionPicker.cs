/*
 * Defines a control that pairs an input action combo box with a pressed state, which is redrawn
 * whenever it changes. RequiredWidth gives a layout width shared by all pickers, built from static
 * text measurements.
 */
using System;
using System.Windows.Forms;
using CmnClient.Input;
using GuiClr.Base;
using GuiClr.ControlTemplates;
using Eagle;

namespace GuiClr.Client.SetupWindows
{
partial class InputActionPicker : UserControl
{
   private byte m_index;
   private readonly MappedValueComboBox2 m_action;
   private bool m_bPressed;

   private void Destruct_() {
   }

   public bool Pressed {
      get { return m_bPressed; }
      set
      {
         // Invalidates only on a real change, so repeated reports of the same state cause no
         // repaint.
         if( m_bPressed!=value ) {
            m_bPressed = value;
            Invalidate();
         }
      }
   }

   /// <summary>
   /// Setting an action that no item holds leaves nothing selected, and the getter then returns
   /// (InputAction_t)0.
   /// </summary>
   public InputAction_t Action {
      get { return m_action.SelectedMappedValue; }
      set { m_action.SelectedMappedValue = value; }
   }

   /// <summary>
   /// Width of the text column, plus the layout buffer, the Module1.nac term and the dot (k_dotSize).
   /// </summary>
   static public int RequiredWidth {
      get { return ms_textWidth+GuiClr.Layout.s_controlBuffer+Module1.nac+k_dotSize; }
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
               m_action.Dispose();
            }
         }
      }
      else {
         try {
         }
         finally {
            base.Dispose( false );
         }
      }
   }

   static private int m_maximumItemWidth;
   /// <summary>
   /// Shared by every picker and feeds RequiredWidth.
   /// </summary>
   static private int ms_textWidth;
}

} // GuiClr.Client.SetupWindows
