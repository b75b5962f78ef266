/*
 * Login outcome. Unavailable is first, so it is value zero and also the enum's default.
 */
using GuiClr.App.LoginMgmt;

namespace GuiClr.App.LoginMgmt
{
    public enum TqLoginResult
    {
        Unavailable,
        Success,
        Failure
    }
}
