// Stand-in for Telerik UI for WPF (not served): namespaces that client files import without using any
// type from them (021 LicensingAdd, GeneralServerSettingsView, CameraRoiSettings; 034
// AppearanceSearchTaskUxManager, ISearchResult). C# needs a type for a namespace to exist, so each holds
// an empty internal one.
namespace Telerik.Windows.Controls.Input { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Controls.Transitions { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Controls.GridView { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Controls.DragDrop { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Controls.Chart { internal static class NamespaceMarker { } }
