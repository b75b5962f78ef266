using System;
using System.Windows;

namespace GuiClr.App.Helpers
{
	/// <summary>
	/// Helper class to easily attach view to viewmodel
	/// </summary>
	public class DependencyAttachHelper : IDependencyAttachHelper
	{
		/// <summary>
		/// Attach a view to the tabPanel
		/// </summary>
		/// <typeparam name="T">Type of the view to create</typeparam>
		/// <param name="tabPanel">The tab panel to attach the view to</param>
		/// <param name="viewModel">DataContext of the view</param>
		public void Attach<T>(ITabPanel tabPanel, object viewModel)
			where T : FrameworkElement
		{
			// T needs a public parameterless constructor, or CreateInstance throws
			// MissingMethodException.
			var view = (FrameworkElement)Activator.CreateInstance(typeof(T));

			// The tab panel receives the view together with the view model to use as its
			// DataContext.
			tabPanel.AttachView(view, viewModel);
		}
	}
}
