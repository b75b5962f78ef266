using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// A place of a view panel that shows nothing: the company logo, and, where arming is allowed,
    /// the button that arms the place so the next alert opens in it.
    /// </summary>
    public class EmptyPanel : ChildPanelElement
    {
        public EmptyPanel(bool bAllowArming)
        {
            m_bAllowArming = bAllowArming;
            m_view.ArmedButton.Visibility = bAllowArming ? Visibility.Visible : Visibility.Collapsed;
            m_view.ArmedButton.Command = new DelegateCommand(ToggleArmed, () => m_bAllowArming);
            m_view.DataContext = this;
            Content = m_view;
        }

        public override bool IsEmpty => true;

        public override IChildPanel Clone()
        {
            return new EmptyPanel(m_bAllowArming);
        }

        /// <summary>
        /// An armed place is stored as an armed panel, any other as an empty one; the view panel
        /// stamps the position.
        /// </summary>
        public override GuiClr.SavedViews.ChildPanel SaveData()
        {
            if (Armed)
                return new ArmedPanel(Uuid.Generate(), 0);
            return new GuiClr.SavedViews.EmptyPanel(Uuid.Generate(), 0);
        }

        public override void LoadData(GuiClr.SavedViews.ChildPanel panel)
        {
            if (m_bAllowArming && panel != null)
                Armed = panel.Type == ChildPanelType.Armed;
        }

        private readonly bool m_bAllowArming;
        private readonly EmptyPanelView m_view = new EmptyPanelView();
    }
}
