using System.Collections.Generic;
using Eagle;

namespace GuiClr.App
{
    public partial class UserRightsVC
    {
        /// <summary>
        /// The older client's login result, as raise_LoginResult passes it: the server, the
        /// feedback and the users signed in there. It stands inside the class because the current
        /// client's GuiClr.App.LoginResultHandler (ClusterGid, LoginResult, ...) has the same name.
        /// </summary>
        public unsafe delegate void LoginResultHandler(Uuid* serverId, LoginFeedback_t feedback, List<LoggedInUserInfo_t> loggedInUsers);
    }
}
