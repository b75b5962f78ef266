using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for ResultsPanel.xaml: the result list that the search panels' views hold
    /// as m_resultsPanel.
    /// </summary>
    public partial class ResultsPanel : UserControl
    {
        public ResultsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected search result (the list's items wrap the results in pages).
        /// </summary>
        public object SelectedItem
        {
            get { return m_resultsList.SelectedValue; }
        }
    }
}
