/*
 * Draws one row of the input setup page. The row has a circle that is bright red when Pressed is
 * set and dark red otherwise, a localized label formatted with the one-based button number, and
 * the m_action control, whose selected value the Action property reads and writes. A static
 * constructor measures the label once using 99 as the number, and RequiredWidth adds layout
 * constants to that width. Dispose(true) runs Destruct_, then the base dispose, then disposes
 * m_action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.Res;
using GuiClr.Base.Controls;
using System.Timers;

using ClDummy = GuiClr.ControlTemplates.beq;
using Layout = GuiClr.Layout;
using StringOps = EagleClr.StringOps;
using CmnClient.Input;


namespace GuiClr.ViewWindow
{
    internal class InputActionPicker : UserControl
    {
        #region Impl/Data Members
        /// <summary>
        /// Zero-based button index; the label shows m_index + 1, so index 0 is drawn as button 1.
        /// </summary>
        private byte m_index;
        private readonly ClDummy m_action;
        private bool m_bPressed;
        private static int m_maximumItemWidth = -1;
        /// <summary>
        /// Set once by the static constructor; it already includes one s_controlBuffer on top of
        /// the measured text width.
        /// </summary>
        private static int ms_textWidth;
        #endregion // Impl/Data Members

        #region UI Properties
        public bool Pressed
        {
            get
            {
                return m_bPressed;
            }
            set
            {
                // The control is repainted only when the value actually changes, so repeated
                // reports of the same state cause no extra paints.
                if (m_bPressed != value)
                {
                    m_bPressed = value;

                    this.Invalidate();
                }
            }
        }
        public InputAction_t Action
        {
            get
            {
                return m_action.SelectedMappedValue;
            }
            set
            {
                m_action.SelectedMappedValue = value;
            }
        }
        /// <summary>
        /// Width a row needs: measured label width (which already has one buffer) + another
        /// s_controlBuffer + grr + grp (the circle's size).
        /// </summary>
        public static int RequiredWidth
        {
            get
            {
                return ms_textWidth + GuiClr.Layout.s_controlBuffer + Module1.grr + Module1.grp;
            }
        }
#endregion // UI Properties
        #region Paint Method
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int buttonNumber = m_index + 1;

            int dotLeft = 0;
            // Centers the circle vertically in a row of height grn. For example, with grn 20 and
            // grp 10 the top is (20 - 10) / 2 = 5.
            int dotTop = (Module1.grn - Module1.grp) / 2;
            int dotSize = Module1.grp;
            Rectangle rect = new Rectangle(dotLeft, dotTop, dotSize, dotSize);

            if (m_bPressed)
            {
                e.Graphics.FillEllipse(Brushes.Red, rect);
            }
            else
            {
                e.Graphics.FillEllipse(Brushes.DarkRed, rect);
            }

            e.Graphics.DrawEllipse(SystemPens.ControlDark, rect);
            // The text rectangle reuses the circle's top and height. It starts one s_controlBuffer
            // to the right of the circle.
            rect.X = rect.Right + GuiClr.Layout.s_controlBuffer;

            // The label's width runs up to m_action's left edge, so moving that control changes
            // how much room the text has.
            rect.Width = m_action.Left - rect.Left;

            Color color = ResourceLoader.GetColor("Text");
            // Use TextRenderer rather than GDI+ to render text.
            TextRenderer.DrawText(e.Graphics, Owl.Localization.GetString("InputSetupPageButtonLabel") % (buttonNumber), (ResourceCache.DialogFont), rect, color, Module1.k_formatFlags);
        }
        #endregion

        #region Private Helper Methods
        private void Destruct_()
        {
            
        }
        #endregion

        /// <summary>
        /// Runs once before the type is first used, so every instance shares one measurement. The
        /// proposed size of int.MaxValue in both directions leaves the text unconstrained when it
        /// is measured.
        /// </summary>
        static InputActionPicker()
        {
            Size pProposedSize = new Size(int.MaxValue, int.MaxValue);
            
            // The label is formatted with 99 as the sample button number, so the width is taken
            // from a two-digit label.
            Size size = TextRenderer.MeasureText(Owl.Localization.GetString("InputSetupPageButtonLabel") % 99, ResourceCache.DialogFont, pProposedSize, Module1.k_formatFlags);
            ms_textWidth = size.Width + GuiClr.Layout.s_controlBuffer;
        }
        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The return inside try still runs both finally blocks, so base.Dispose(true) runs and
            // then m_action is disposed. On the finalizer path only Destruct_ and
            // base.Dispose(false) run.
            if (disposing)
            {
                try
                {
                    Destruct_();
                    return;
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_action.Dispose();
                    }
                }
            }
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
