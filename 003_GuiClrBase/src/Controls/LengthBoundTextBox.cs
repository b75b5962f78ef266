/*
 * A TextBox that limits its text by UTF-8 byte count rather than by characters. Every text change
 * runs Chop_, which either records the text as the last one that fitted or puts back a version
 * within MaxBytes. Changing MaxBytes checks the current text at once.
 */
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;
namespace GuiClr.Base.Controls
{
    public partial class LengthBoundTextBox : TextBox
    {
        public LengthBoundTextBox()
        {
            // Construct_ runs inside the try. If it throws, the flag is still false, so the base
            // is disposed before the exception leaves the constructor.
            bool bPleaseDispose = false;
            try
            {
                Construct_();
                bPleaseDispose = true;
            }
            finally
            {
                if (!bPleaseDispose)
                    base.Dispose(true);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        public uint MaxBytes
        {
            get
            {
                return m_maxBytes;
            }
            set
            {
                // Only a real change re-checks the text, and lowering the limit can shorten the
                // current text straight away.
                if (m_maxBytes != value)
                {
                    m_maxBytes = value;
                    Chop_();
                }
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Chop_ runs after the base raises TextChanged. When it assigns Text, the event comes
            // back into Chop_, which now finds that the text fits and only records it.
            Chop_();
        }
        private void Construct_()
        {
            // uint.MaxValue leaves the byte count effectively unlimited, and the empty string is
            // the first known-good text.
            m_maxBytes = uint.MaxValue;
            m_pLastValidString = "";
        }
        /// <summary>
        /// Keeps the text within MaxBytes (UTF-8): an edit that overflows is undone back to the
        /// last text that fitted; when even that is too long (MaxBytes lowered), characters are
        /// chopped off the end until it fits.
        /// </summary>
        private void Chop_()
        {
            string text = Text;
            if (System.Text.Encoding.UTF8.GetByteCount(text) <= m_maxBytes)
            {
                m_pLastValidString = text;
                return;
            }
            if (m_pLastValidString != null && System.Text.Encoding.UTF8.GetByteCount(m_pLastValidString) <= m_maxBytes)
            {
                text = m_pLastValidString;
            }
            // Example: with MaxBytes 4 and a last text of "abé" (4 bytes), typing "c" gives 5
            // bytes, so the text goes back to "abé".
            while (text.Length > 0 && System.Text.Encoding.UTF8.GetByteCount(text) > m_maxBytes)
            {
                text = text.Substring(0, text.Length - 1);
            }
            m_pLastValidString = text;
            Text = text;
            // The caret is moved to the end, since replacing Text resets the selection.
            SelectionStart = text.Length;
        }
        private void Destruct_()
        {
            global::Module1.fju(ref m_pLastValidString);
        }

        private uint m_maxBytes;
        private string m_pLastValidString;
    }
}
