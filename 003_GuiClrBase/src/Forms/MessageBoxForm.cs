/*
 * A fixed-border message form with an optional icon and caption, and a grey strip docked at the
 * bottom holding an OK button and an optional checkbox. Construct_ picks a large bitmap for the
 * icon kind and adds the caption only when it has text. It adds the checkbox only when its text is
 * non-empty, then sizes the form around the caption and strip and right-aligns OK. Checkbox
 * changes are routed through OnCheckedChanged_ to CheckboxSelected or CheckboxUnselected. The
 * child controls live in readonly fields created with the form and are disposed explicitly when
 * the form is disposed.
 */
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Res;
using ResourceCache = GuiClr.Base.Helpers.ResourceCache;
using ResourceLoader = GuiClr.Base.Helpers.ResourceLoader;
using NativeInterop;

namespace GuiClr.Base.Forms
{
    public class MessageBoxForm : Form
    {
        /// <summary>
        /// These events fire only when the checkbox was given text, because only then is the change
        /// handler attached.
        /// </summary>
        public event VoidHandler CheckboxSelected;
        public event VoidHandler CheckboxUnselected;

        /// <summary>
        /// This property reads and writes the checkbox even when it is not on the form.
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_checkBox.Checked;
            }
            set
            {
                m_checkBox.Checked = value;
            }
        }

        //---------------------------------------------------------

        public MessageBoxForm(string pTitle,string pCaption,MessageBoxIcon_t icon,bool bChecked) : this(pTitle,pCaption,"",icon,bChecked) {}
        /// <summary>
        /// This overload always starts the checkbox unchecked, and the overload above passes an
        /// empty string so no checkbox is shown.
        /// </summary>
        public MessageBoxForm(string pTitle,string pCaption,string pCheckboxStr,MessageBoxIcon_t icon) : this(pTitle,pCaption,pCheckboxStr,icon,false) {}
        public MessageBoxForm(string pTitle,string pCaption,string pCheckboxStr,MessageBoxIcon_t icon,bool bChecked)
        {
            Construct_(pTitle,pCaption,pCheckboxStr,icon,bChecked);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    // Nested finally blocks make the base disposal and the child disposal run even
                    // if an earlier step throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            //	clean up
                            //
                            m_buttonPanel.Dispose();
                            // A caption with no text or a checkbox with no text is never added to
                            // Controls, so only these explicit calls release it.
                            m_checkBox.Dispose();
                            m_caption.Dispose();
                            m_okButton.Dispose();
                        }
                        finally
                        {
                        }
                    }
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

        //---------------------------------------------------------

        private void Construct_(string pTitle,string pCaption,string pCheckboxStr,MessageBoxIcon_t icon,bool bChecked)
        {
            this.Text = pTitle;
            Icon = ResourceCache.ApplicationIcon;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.Fixed3D;
            // Error, Warning, Info and Question choose a large bitmap; any other non-None value
            // sets only the text-image relation.
            if(icon != MessageBoxIcon_t.None)
            {
                m_caption.TextImageRelation = TextImageRelation.ImageBeforeText;
                switch (icon)
                {
                    case MessageBoxIcon_t.Error:
                    {
                        m_caption.Image = ResourceLoader.GetBitmap("ErrorLarge");
                        break;
                    }
                    case MessageBoxIcon_t.Warning:
                    {
                        m_caption.Image = ResourceLoader.GetBitmap("WarningLarge");
                        break;
                    }
                    case MessageBoxIcon_t.Info:
                    {
                        m_caption.Image = ResourceLoader.GetBitmap("InfoLarge");
                        break;
                    }
                    case MessageBoxIcon_t.Question:
                    {
                        m_caption.Image = ResourceLoader.GetBitmap("QueryLarge");
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(pCaption))
            {
                m_caption.Text = pCaption;
                m_caption.ResizeToMaxWidth(900);
                Controls.Add(m_caption);
            }
            const int ms_numRows = 1;
            Color panelColour = Color.LightGray;
            m_buttonPanel.BackColor = panelColour;
            // The strip is one button row tall plus 4 pixels, so a 23-pixel button gives a
            // 27-pixel strip.
            m_buttonPanel.Height = (int)((float)(ms_numRows * (GuiClr.Layout.s_defaultButtonSize.Height + 4)));
            Controls.Add(m_buttonPanel);
            m_buttonPanel.Dock = DockStyle.Bottom;
            m_okButton.Text = Localization.GetString("OkButtonText");
            m_okButton.Size = GuiClr.Layout.s_defaultButtonSize;
            m_okButton.DialogResult = DialogResult.OK;
            m_okButton.UseVisualStyleBackColor = true;
            // Both Enter and Escape press OK, so the dialog always closes with DialogResult.OK.
            CancelButton = m_okButton;
            AcceptButton = m_okButton;
            m_buttonPanel.Controls.Add(m_okButton);
            if (!string.IsNullOrEmpty(pCheckboxStr))
            {
                m_checkBox.Text = pCheckboxStr;
                m_checkBox.Checked = bChecked;
                // This width uses the client width before the form is resized further down.
                m_checkBox.Width = (ClientSize.Width - m_okButton.Width) - GuiClr.Layout.s_formBuffer;
                m_checkBox.ResizeToMaxWidth();
                m_checkBox.Height = m_okButton.Height;
                m_checkBox.CheckedChanged += OnCheckedChanged_;
                m_buttonPanel.Controls.Add(m_checkBox);
            }
            GuiClr.Layout.Position(m_caption,GuiClr.Layout.s_formBuffer,GuiClr.Layout.s_formBuffer);
            // The checkbox is positioned inside the button strip, not in form coordinates.
            GuiClr.Layout.Position(m_checkBox,GuiClr.Layout.s_formBuffer,GuiClr.Layout.s_formBuffer);
            // Client size wraps the caption plus one buffer on the right and bottom, widened if the
            // strip's OK button and checkbox need more, then adds the strip height; with no caption
            // the size rests on the unplaced default label.
            int stripWidth = m_okButton.Width + 2 * GuiClr.Layout.s_formBuffer;
            // The checkbox widens the strip only when it was actually added.
            if (m_buttonPanel.Controls.Contains(m_checkBox))
            {
                stripWidth += m_checkBox.Width + GuiClr.Layout.s_formBuffer;
            }
            Size clientSize =new Size(System.Math.Max(m_caption.Right + GuiClr.Layout.s_formBuffer,stripWidth),GuiClr.Layout.s_formBuffer + m_caption.Bottom) + new Size(0,m_buttonPanel.Height);
            Size = SizeFromClientSize(clientSize);
            // OK is placed last because the docked strip gets its width from the form size set
            // just above. A strip width of 400, a button width of 75 and a buffer of 8 put the
            // button at x = 317.
            int buttonLeft = m_buttonPanel.Width - m_okButton.Width;
            GuiClr.Layout.Position(m_okButton,buttonLeft - GuiClr.Layout.s_formBuffer,GuiClr.Layout.s_formBuffer);
        }

        private void Destruct_()
        {
            //	clean up
            //
        }

        //---------------------------------------------------------

        private void OnCheckedChanged_()
        {
            const bool bChecked = true;
            // A now-checked box raises CheckboxSelected and any other state raises
            // CheckboxUnselected; with no subscribers nothing happens.
            if (m_checkBox.Checked == bChecked)
            {
                if (CheckboxSelected != null)
                {
                    CheckboxSelected();
                }
            }
            else
            {
                if (CheckboxUnselected != null)
                {
                    CheckboxUnselected();
                }
            }
        }

        //---------------------------------------------------------

        private readonly Button m_okButton = new Button();
        private readonly GuiClr.Base.Controls.Label m_caption = new GuiClr.Base.Controls.Label();
        private readonly GuiClr.Base.Controls.CheckBox m_checkBox = new GuiClr.Base.Controls.CheckBox();
        /// <summary>
        /// The strip is the parent of the OK button and the checkbox, not the form.
        /// </summary>
        private readonly Panel m_buttonPanel = new Panel();
    };
}
