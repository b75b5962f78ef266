using System;
using System.Drawing;
using System.Windows.Forms;
using CmnClient.Input;
using GuiClr.App;
using GuiClr.ControlTemplates;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{

/// <summary>
/// One row of the input page: a dot lit while the button is pressed, the button's number and the
/// action it runs. The text column is measured once for all rows so that they line up.
/// </summary>
partial class InputActionPicker
{
   private const int k_dotSize = 16;

   static InputActionPicker() {
      // Measured with the number 99, so the column fits labels up to that number.
      Size size = TextRenderer.MeasureText( Localization.GetString( "InputSetupPageButtonLabel" ) % 99, SystemFonts.DialogFont );
      ms_textWidth = size.Width+GuiClr.Layout.s_controlBuffer;
   }

   unsafe public InputActionPicker( byte index ) {
      m_index = index;
      m_action = new MappedValueComboBox2();
      m_action.SuppressUpdates = true;
      foreach( InputActionType actionType in Enum.GetValues( typeof( InputActionType ) ) ) {
         InputAction_t action = (InputAction_t)actionType;
         m_action.AddMappedValue( actionType.ToString(), &action );
      }
      m_action.SuppressUpdates = false;

      m_action.Width = Module1.nac;
      m_action.Left = k_dotSize+GuiClr.Layout.s_controlBuffer+ms_textWidth;
      Controls.Add( m_action );
      Size = new Size( RequiredWidth, m_action.Height );
   }

   protected override void OnPaint( PaintEventArgs e ) {
      base.OnPaint( e );

      Rectangle rect = new Rectangle( 0, (Height-k_dotSize)/2, k_dotSize, k_dotSize );
      e.Graphics.FillEllipse( m_bPressed ? Brushes.Red : Brushes.DarkRed, rect );
      e.Graphics.DrawEllipse( SystemPens.ControlDark, rect );

      // Buttons are counted from 1 for the user.
      rect.X = rect.Right+GuiClr.Layout.s_controlBuffer;
      rect.Y = 0;
      rect.Width = m_action.Left-rect.Left;
      rect.Height = Height;
      TextRenderer.DrawText( e.Graphics, Localization.GetString( "InputSetupPageButtonLabel" ) % ( m_index+1 ), Font, rect, ForeColor, TextFormatFlags.VerticalCenter );
   }
}

} // GuiClr.Client.SetupWindows
