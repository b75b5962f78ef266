/*
 * Picks a data template for timeline filter items: an UnusualTimelineFilter gets its own template
 * and anything else gets AllTemplate. TimelineFiltersView is a user control whose content comes
 * from its markup through InitializeComponent.
 */
using GuiClr.App;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace GuiClr.ViewWindow
{
    public class TimelineFilterDataTemplateSelector :  DataTemplateSelector
    {
        public DataTemplate UnusualTimelineFilterTemplate { get; set; }
        public DataTemplate AllTemplate { get; set; }

        /// <summary>
        /// A null item is not an UnusualTimelineFilter, so it also receives AllTemplate.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is UnusualTimelineFilter)
            {
                return UnusualTimelineFilterTemplate;
            }

            return AllTemplate;
        }
    }

    public partial class TimelineFiltersView : UserControl
    {
        public TimelineFiltersView()
        {
            InitializeComponent();
        }
    }
}
