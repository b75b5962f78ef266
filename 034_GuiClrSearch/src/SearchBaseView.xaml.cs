using System.Windows.Controls;

namespace GuiClr.Search
{
    public partial class SearchBaseView : UserControl
    {
        /// <summary>
        /// Code-behind only loads the XAML; the layout lives in the markup.
        /// </summary>
        public SearchBaseView() => InitializeComponent();
    }
}
