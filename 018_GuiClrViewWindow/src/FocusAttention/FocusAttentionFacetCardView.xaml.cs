/*
 * Code-behind for the facet card view; the constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace GuiClr.ViewWindow.FocusAttention
{
    /// <summary>
    /// Interaction logic for FocusAttentionFacetCardView.xaml
    /// </summary>
    public partial class FocusAttentionFacetCardView : UserControl
    {
        public FocusAttentionFacetCardView()
        {
            InitializeComponent();
        }
    }
}
