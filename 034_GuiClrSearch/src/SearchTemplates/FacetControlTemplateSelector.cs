/*
 * Chooses the facet control template. Items that implement IFacetSearchOptions get the template
 * that shows the system tree, and anything else, including null, gets the template that hides it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using GuiClr.App;

namespace GuiClr.Search.SearchTemplates
{
    public class FacetControlTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ShowSystemTreeControlTemplate { get; set; }
        public DataTemplate HideSystemTreeControlTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is IFacetSearchOptions == false)
            {
                return HideSystemTreeControlTemplate;
            }
            return ShowSystemTreeControlTemplate;
        }
    }
}
