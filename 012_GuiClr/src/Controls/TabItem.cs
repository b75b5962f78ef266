using System;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.Controls
{
    /// <summary>
    /// The header of one tab in a TabControl: the text, the image and the close button of a tab
    /// panel, which fills them in while it is attached (GuiClr.App.TabPanel.TabItem).
    /// </summary>
    public class TabItem : ProxyBase
    {
        private string m_text;
        private ImageSource m_image;
        private bool m_bCanClose = true;
        private Command m_closeCommand;

        public string Text
        {
            get { return m_text; }
            set { SetValue_(ref m_text, value, nameof(Text)); }
        }

        public ImageSource Image
        {
            get { return m_image; }
            set { SetValue_(ref m_image, value, nameof(Image)); }
        }

        public bool CanClose
        {
            get { return m_bCanClose; }
            set { SetValue_(ref m_bCanClose, value, nameof(CanClose)); }
        }

        /// <summary>
        /// The close button of the header; the panel attached to the item decides what closing
        /// does.
        /// </summary>
        public ICommand CloseCommand
        {
            get { return m_closeCommand ?? (m_closeCommand = new Command(() => { if (CanClose) Close?.Invoke(); })); }
        }

        public event Action Close;

        /// <summary>
        /// Draws the user's eye to the tab; the header's view plays the flash.
        /// </summary>
        public void Flash()
        {
            Flashing?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Flashing;
    }
}
