/*
 * Pairs a login session identifier with a display name as a mutable value type.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public struct LoginSession
    {
        public LoginSessionGid Id { get; set; }
        public string Name { get; set; }
    }
}
