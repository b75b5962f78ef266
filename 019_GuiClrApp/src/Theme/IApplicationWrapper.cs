/*
 * Exposes application-wide resources and a typed lookup of a resource by name.
 */
using System.Windows;

namespace GuiClr.App.Theme
{
    public interface IApplicationWrapper
    {
        ResourceDictionary Resources { get; }
        T TryFindResource<T>(string resourceName);
    }
}
