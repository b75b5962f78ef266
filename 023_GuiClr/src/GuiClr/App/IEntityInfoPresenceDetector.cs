/*
 * Extends the common entity info with the detector's SetupInfo.
 */
namespace GuiClr.App
{
    public interface IEntityInfoPresenceDetector : IEntityInfo
    {
        SetupInfo SetupInfo { get; }
    }
}
