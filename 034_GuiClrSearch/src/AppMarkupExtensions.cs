using System.Windows;

namespace GuiClr.App
{
    /// <summary>
    /// {app:Localize Key} in the search views: the localized text for a key, as GuiClr.Res.String
    /// gives it.
    /// </summary>
    public class LocalizeExtension : GuiClr.Res.String
    {
        public LocalizeExtension(string key) : base(key)
        {
        }
    }

    /// <summary>
    /// {app:Resource Key} in the search views: the application resource of that key (an icon
    /// template, a style), looked up where the element stands.
    /// </summary>
    public class ResourceExtension : DynamicResourceExtension
    {
        public ResourceExtension(object resourceKey) : base(resourceKey)
        {
        }
    }
}
