using System.Windows.Controls;
namespace GuiClr.Search {
    public partial class FacetSearchOptionsDialogView:UserControl {
        public FacetSearchOptionsDialogView() {
            // Loads the XAML layout; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
