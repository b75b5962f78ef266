using System.Windows.Controls;

namespace GuiClr.ViewWindow.FocusAttention
{
    public partial class FocusAttentionOptionsView : UserControl
    {
        /// <summary>
        /// Only loads the XAML; FocusAttentionOptions is the DataContext (its template in
        /// Resources.xaml).
        /// </summary>
        public FocusAttentionOptionsView()
        {
            InitializeComponent();
        }
    }
}
