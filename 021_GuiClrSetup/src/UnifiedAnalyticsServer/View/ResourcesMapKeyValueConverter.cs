/*
 * Looks up one entry in a map of entity resources for a binding, using the converter parameter as
 * the ResourceType key. A value that is not such a map, a parameter that is not a ResourceType, or
 * a missing key all yield Binding.DoNothing, so the target keeps its value. ContainsKey is checked
 * first so that a missing key never reaches the indexer, and ConvertBack never converts.
 */
using GuiClr.Containers;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// Resources Map Converter
    /// </summary>
    public class ResourcesMapKeyValueConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ObservableMap<ResourceType, IUnifiedAnalyticsEntityResource> resourceMap)
            {
                if (parameter is ResourceType resource)
                {
                    if (resourceMap.ContainsKey(resource))
                    {
                        return resourceMap[resource];
                    }
                }              
            }

            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
