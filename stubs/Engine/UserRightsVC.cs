// Stand-in for the native client engine's user-rights view control, 023 GuiClr.App.UserRightsVC
// (the engine is a host program that is not rebuilt here; see README). The older client's copy
// (023 GuiClr/App/UserRightsVC.cs) raises its LoginResult in the older (Uuid*, LoginFeedback_t,
// List<LoggedInUserInfo_t>) form, which the current LoginResultHandler does not take, so it is left
// out. The only built caller, 006's setup availability record (SetupAvailabilityInfo_t.pVC), names
// the type and calls nothing on it.
namespace GuiClr.App
{
    public partial class UserRightsVC
    {
    }
}
