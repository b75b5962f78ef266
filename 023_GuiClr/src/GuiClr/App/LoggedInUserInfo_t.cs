using System;

namespace GuiClr.App
{
    /// <summary>
    /// This is a plain data holder for one user session, with sessionId and userId as unsigned ids.
    /// </summary>
    public class LoggedInUserInfo_t
    {
        public uint sessionId;
        public uint userId;
        public string username;
        public string clientMachineName;
        public DateTime loginTime;
    }
}
