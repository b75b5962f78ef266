using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// Wraps a NumericUpDown limited to 0 through 61000 in steps of 1000, and keeps its value on a
    /// whole thousand.
    /// </summary>
    public class PortRangePicker : UserControl
    {
        #region Events

        private event VoidHandler m_valueChanged;
        public event VoidHandler ValueChanged
        {
            add
            {
                // Handlers are combined and removed under a lock on this control, so that
                // concurrent subscribers do not lose each other's changes.
                lock (this) m_valueChanged = (VoidHandler)Delegate.Combine(m_valueChanged, value);
            }
            remove
            {
                lock (this) m_valueChanged = (VoidHandler)Delegate.Remove(m_valueChanged, value);
            }
        }

        /// <summary>
        /// Pattern for safely writing event handlers in C#.
        /// </summary>
        protected void raise_ValueChanged()
        {
            // The delegate is copied to a local first, so a handler removed after the null check
            // cannot leave a null to call.
            VoidHandler handler = m_valueChanged;
            if (handler != null)
                handler();
        }

        #endregion

        #region Fields

        private readonly NumericUpDown m_upDown;

        #endregion

        #region Properties

        /// <summary>
        /// Reads truncate the decimal to an int; with a step of 1000 and snapping, it is normally a
        /// multiple of 1000.
        /// </summary>
        public int Value
        {
            get { return ((int)m_upDown.Value); }
            set
            {
                // NumericUpDown throws when the value is outside Minimum..Maximum. Such input
                // falls back to Minimum, so 70000 or -5 both become 0.
                try
                {
                    // We don't want to throw when the user enters text content
                    // auto generate :8B4461CC0B144FbC9E625F9DA73D20EA
                    decimal y = (decimal)value;
                    // manual end

                    m_upDown.Value = y;
                }
                catch
                {
                    // inappropriate or out of range values are set to minimum
                    // auto generate :F0816CE15B9E4371B08D6FE7A0ED9489
                    decimal y3 = m_upDown.Minimum;
                    // manual end
                    m_upDown.Value = y3;
                }
            }
        }

        #endregion

        /// <summary>
        /// Keeps the inner box filling the whole client area whenever this control is resized.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // auto generate :C5E0DB0366C5432E8905FE6312E9FE06
            System.Drawing.Size y = base.ClientSize;
            // manual end

            // auto generate :DB72163E866A497BA7B6108194E93D25
            m_upDown.Size = y;
            // manual end
            base.OnSizeChanged(e);
        }

        #region Construction & Destruction

        public PortRangePicker()
        {
            m_upDown = new NumericUpDown();
            Construct_();
        }

        /// <summary>
        /// Minimum and Maximum are set before Value, so the starting value lies in the 0..61000
        /// range.
        /// </summary>
        private void Construct_()
        {
            // auto generate :CD8AA7D2AF514448BDAD42C95C154148
            int y = 0;
            int y0 = 61000;
            int y1 = 1000;
            System.Drawing.Size y4;
            // manual end
            // auto generate :37B0864B233F4E17A5BA6A4037F13F05
            decimal y2 = (decimal)y;
            m_upDown.Minimum = y2;
            // manual end
            // auto generate :D4E694FD6958401F9E1923816650CE2C
            decimal y3 = (decimal)y0;
            m_upDown.Maximum = y3;
            // manual end
            // auto generate :BB80F72FFC2B4234A862B9217A78663C
            decimal y5 = m_upDown.Minimum;
            m_upDown.Value = y5;
            // manual end
            // auto generate :CF292CEE9385449788983E2097E0D0E0
            decimal y6 = (decimal)y1;
            m_upDown.Increment = y6;
            // manual end

            // auto generate :069C3EB7625B4C78B01FADA4C26875F2
            m_upDown.ValueChanged += OnValueChanged_;
            Controls.Add(m_upDown);
            // manual end
            // auto generate :168C29B3DFEA4DB580741452691F9CA6
            GuiClr.Layout.Position(
                m_upDown,
                0,
                0);
            // manual end
            // auto generate :26D5B9AAFC2F461E8B6FAB2BB4647877
            y4 = new System.Drawing.Size(70, m_upDown.Bottom);
            // Height is read from the positioned box's Bottom, so this control fits the box's
            // natural height at a width of 70.
            Size = y4;
            // manual end
        }

        private void Destruct_()
        {
            Controls.Clear();
        }

        /// <summary>
        /// Snaps the entry down to a whole thousand, then clamps it to the range. For example, 2500
        /// becomes 2000. Assigning the snapped value re-enters this handler, which then finds no
        /// remainder and raises ValueChanged; this outer call raises it again, so a snapped entry
        /// notifies twice.
        /// </summary>
        private void OnValueChanged_(object sender, EventArgs e)
        {
            // auto generate :70CC38713C574A3A9F2CDE05210ABB2D
            int y = (int)m_upDown.Value;
            // manual end
            // auto generate :C72A16457E844AC491FDCC4E95F4534F
            int y0 = (y / 1000) * 1000;
            // manual end
            // auto generate :9600B4DEC1AE4230A0615C9CA1F90DAD
            if((y - y0) != 0)
            {
                // auto generate :CF451EAAE98745399A0E5A1351EE8257
                decimal x1 = m_upDown.Minimum;
                // manual end
                // auto generate :C3A4332E58674DB9A572021233152AE0
                y = Math.Max(y0, (int)x1);
                // manual end
                // auto generate :A1F5BF019C794CE99B1387D3D7B284BF
                decimal x2 = m_upDown.Maximum;
                // manual end
                // auto generate :D622595552E547339BF2484F2BFE7588
                y = Math.Min(y, (int)x2);
                // manual end
                // auto generate :8FC94903CB91428C9BA20E7AD34697E2
                decimal x3 = (decimal)y;
                m_upDown.Value = x3;
                // manual end
            }
            // manual end

            // auto generate :681A25B18D4847948701BB97A218F6C9
            raise_ValueChanged();
            // manual end
        }

        /// <exclude/>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The box is disposed after the base dispose has run, even if clearing the controls or
            // the base dispose throws.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_upDown.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion
    }
}
