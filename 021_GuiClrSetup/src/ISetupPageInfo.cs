using System.Windows.Media;
using GuiClr.App;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// What SetupPanel hands each page's availability handler: the selected object and whether
    /// its servers run mixed versions. Passed by ref, so a handler's change is seen by the pages
    /// after it.
    /// </summary>
    public struct SetupAvailabilityInfo
    {
        public Gid gid;
        public bool mixedServerVersions;
    }

    /// <summary>
    /// Says whether a setup page is offered for the selection in the info.
    /// </summary>
    public delegate bool SetupAvailabilityHandler(ref SetupAvailabilityInfo info);

    /// <summary>
    /// A setup page as SetupPanel lists it: its command's title, image and group, when it is
    /// offered, and how it opens.
    /// </summary>
    public interface ISetupPageInfo
    {
        string Title { get; }
        DrawingGroup Vector { get; }
        string Group { get; }
        SetupAvailabilityHandler AvailabilityHandler { get; }
        bool IsNewFeature { get; set; }
        object Create(ref SetupCreationInfo setupInfo);
    }
}
