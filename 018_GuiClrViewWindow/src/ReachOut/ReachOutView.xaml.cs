namespace GuiClr.ViewWindow.ReachOut
{
    /// <summary>
    /// Interaction logic for ReachOutView.xaml, a pane in which to display Reach Out URL
    /// </summary>
    public partial class ReachOutView 
    {
        public ReachOutView()
        {
            // The pane's content is defined entirely in its XAML.
            InitializeComponent();
        }
    }
}
