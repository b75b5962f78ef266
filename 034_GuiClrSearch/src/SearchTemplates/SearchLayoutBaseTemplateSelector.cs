/*
 * Chooses the search layout's data template. SelectTemplate returns IdentitySearchTemplate only
 * when the item is an ISearchBase whose Mode is identity; any other item, including null or a
 * non-search object, gets AppearanceSearchTemplate.
 */
using System.Windows.Controls;
using System.Windows;
using GuiClr.App.Enums;

namespace GuiClr.Search.SearchTemplates
{
    public class SearchLayoutBaseTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IdentitySearchTemplate { get; set; }
        public DataTemplate AppearanceSearchTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var searchBase = item as ISearchBase;
            if (searchBase != null && searchBase.Mode == AppearanceSearchMode.identity)
                return IdentitySearchTemplate;

            return AppearanceSearchTemplate;
        }
    }

}
