using System.Windows.Controls;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// None is zero, so an unset field defaults to no check.
    /// </summary>
    public enum SingleObjectCheckModes
    {
        None = 0,
        SingleDevice = 1,
        SingleServer = 2,
        SingleCluster = 3,
        SingleObject = 4,
        // the members the view state checks (AllowSingle*): one object, device, server, site, or one configurable object
        AllowSingleObject = 5,
        AllowSingleDevice = 6,
        AllowSingleServer = 7,
        AllowSingleSite = 8,
        AllowSingleConfigurable = 9
    }
}
