namespace GuiClr.App
{
    // The objects that a native login, reauthentication or forced-logout request carries in its
    // handle slot (Module1 Store/Read...Properties) until the result comes back; the callers read
    // no member of them.

    public class LoginProperties
    {
    }

    public class ReauthProperties
    {
    }

    public class ForceLogoutProperties
    {
    }
}
