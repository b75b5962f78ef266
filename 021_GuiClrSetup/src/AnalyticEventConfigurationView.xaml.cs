namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for AnalyticEventConfigurationView.xaml
	/// </summary>
	public partial class AnalyticEventConfigurationView
	{
		public AnalyticEventConfigurationView()
		{
			InitializeComponent();
		}
	}
}
