using System.Windows.Controls;

namespace GuiClr.VirtualMatrix
{
    /// <summary>
    /// The view of a video wall monitor (VirtualMatrixViewWindow); all of it is bound in the XAML.
    /// </summary>
    public partial class VirtualMatrixViewWindowUI : UserControl
    {
        public VirtualMatrixViewWindowUI()
        {
            InitializeComponent();
        }
    }
}
