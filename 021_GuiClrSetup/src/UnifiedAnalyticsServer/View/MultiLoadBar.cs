using System.Windows.Controls;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// The load bar of a server's analytics resource (ResourceLoadbar): one segment an analytics
    /// feature, in the order of the load bar view model's features.
    /// </summary>
    public class MultiLoadBar : ItemsControl
    {
    }
}
