/*
 * Rule display control built from a borderless, read-only RuleTextBox, inset by one pixel inside a
 * frame that OnPaint draws in the gap. Assigning Rule hooks the holder's RuleChanged event. That
 * event and any real change of Editable both re-render the text through Update_. AddText_ appends
 * a piece of text and leaves exactly that piece selected. Disposal detaches from the rule and
 * clears the child control and the parameter map, then disposes the text box, the formatter and
 * the native handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GuiClr.Client.ViewControls;
using GuiClr.Base.Helpers;

namespace GuiClr.Client.RuleMgmt
{
    class RuleTextBox : RichTextBox
    {
        /// <summary>
        /// Hides the base LinkClicked; subscribing through a RuleTextBox reference, as Construct_
        /// does, attaches to this event and not to the RichTextBox one.
        /// </summary>
        public new event Int32Handler LinkClicked;

        public RuleTextBox()
        {
            try
            {
                BorderStyle = BorderStyle.None;
            }
            catch ( Exception )
            {
                // Releases the partly built box before the exception propagates, because the
                // caller never receives an instance it could dispose.
                Dispose();
                throw;
            }
        }
    }

    partial class RuleControl : Control
    {
        private readonly RuleTextBox m_textBox;
        private RuleHolder m_pRule;
        private bool m_bEditable;

        private readonly Dictionary< int, RuleParam > m_paramMap;

        private readonly Base.Helpers.DateTimeFormatter m_dateTimeFormatter;
        private UserMgmtVC m_pUserMgmtVC;

        private readonly NativeHandles.RuleControlNativeHandle m_pNativeImpl;
        private unsafe RuleControlNativeImpl* NativeImpl{ get{ return m_pNativeImpl.GetRef(); } }

        private static Regex ms_pParamRegex;
        private static string ms_pFirstTriggerPrefix;
        private static string ms_pFirstTriggerSuffix;
        private static string ms_pOtherTriggerPrefix;
        private static string ms_pOtherTriggerSuffix;
        private static string ms_pFirstActionPrefix;
        private static string ms_pFirstActionSuffix;
        private static string ms_pOtherActionPrefix;
        private static string ms_pOtherActionSuffix;

        public RuleHolder Rule
        {
            set
            {
                // The previous holder is detached first, so its changes no longer re-render this
                // control, and assigning the same holder again still leaves exactly one
                // subscription. The value must not be null, because the subscribe line
                // dereferences it.
                if ( m_pRule != null ) m_pRule.RuleChanged -= OnRuleChanged_;
                m_pRule = value;
                m_pRule.RuleChanged += OnRuleChanged_;
                Update_();
            }
        }

        public bool Editable
        {
            get{ return m_bEditable; }
            set
            {
                // Re-renders only on an actual change, so assigning the current value again does
                // nothing.
                if ( m_bEditable != value )
                {
                    m_bEditable = value;
                    Update_();
                }
            }
        }

        public UserMgmtVC UserMgmtVC
        {
            get{ return m_pUserMgmtVC; }
            set{ m_pUserMgmtVC = value; }
        }

        protected override void OnSizeChanged( EventArgs e )
        {
            base.OnSizeChanged( e );
            // With a 200×100 client area the box sits at (1,1) and is 198×98, which leaves a
            // one-pixel ring for the frame.
            GuiClr.Layout.Position( m_textBox, 1, 1 );
            GuiClr.Layout.Stretch( m_textBox, ClientSize.Width - 2, ClientSize.Height - 2 );
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
            // DrawRectangle covers width+1 by height+1 pixels, hence the minus one: for a
            // 200-pixel-wide client it outlines columns 0 and 199.
            e.Graphics.DrawRectangle( SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1 );
        }

        void Construct_()
        {
            m_textBox.ReadOnly = true;
            m_textBox.DetectUrls = false;
            m_textBox.LinkClicked += OnLinkClicked_;
            Controls.Add( m_textBox );
        }

        void Destruct_()
        {
            Controls.Clear();
            m_paramMap.Clear();
            if ( m_pRule != null ) m_pRule.RuleChanged -= OnRuleChanged_;
        }

        void AddText_( string pStr )
        {
            int len = m_textBox.TextLength;
            m_textBox.AppendText( pStr );
            // If the box held 10 characters and "abc" is appended, the selection becomes start 10,
            // length 3.
            m_textBox.SelectionStart = len;
            m_textBox.SelectionLength = m_textBox.TextLength - len;
        }

        void OnRuleChanged_()
        {
            Update_();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        m_pNativeImpl.Dispose();
                        m_dateTimeFormatter.Dispose();
                        m_textBox.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose( false );
            }
        }
    }
}
