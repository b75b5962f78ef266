using System.Windows.Controls;

namespace GuiClr.App.ExceptionHandler
{
    /// <summary>
    /// Interaction logic for ExceptionHandlerView.xaml
    /// </summary>
    public partial class ExceptionHandlerView : UserControl
    {
        /// <summary>
        /// View for the restart or shutdown dialog shown after an unhandled error.
        /// </summary>
        public ExceptionHandlerView()
        {
            InitializeComponent();
        }
    }
}
