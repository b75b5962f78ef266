/*
 * Code-behind for the face alarm card view; the constructor only loads the layout defined in XAML.
 */
using System.Windows.Controls;

namespace GuiClr.ViewWindow.FocusAttention
{
    /// <summary>
    /// Interaction logic for FocusAttentionFaceAlarmCardView.xaml
    /// </summary>
    public partial class FocusAttentionFaceAlarmCardView : UserControl
    {
        public FocusAttentionFaceAlarmCardView()
        {
            InitializeComponent();
        }
    }
}
