/*
 * Carries one request to join a shared view session: the session, the saved view's name, a
 * message, and who is asking, given by session id, client id, user name and machine name. All
 * seven fields are set only by the constructor and are read through getters, so no member changes
 * them after construction.
 */
namespace GuiClr.SavedViews
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    
    /// <summary>
    /// Being a struct, it is copied on assignment. default(CollaborationRequest) skips the
    /// constructor, leaving every string null and each id at its default.
    /// </summary>
    public struct CollaborationRequest
    {
        // Fields
        private SharedViewSessionGid sharedViewSessionGid;
        private string savedViewName;
        private string msg;
        private LoginSessionGid requestingSessionId;
        private Uuid requestingClientId;
        private string requestingUserName;
        private string requestingMachineName;
        
        // Methods
        public CollaborationRequest(SharedViewSessionGid sharedViewSessionGid, string savedViewName, string msg, LoginSessionGid requestingSessionId, Uuid requestingClientId, string requestingUserName, string requestingMachineName)
        {
            // No argument is checked; null strings and default ids are stored as given.
            this.sharedViewSessionGid = sharedViewSessionGid;
            this.savedViewName = savedViewName;
            this.msg = msg;
            this.requestingSessionId = requestingSessionId;
            this.requestingClientId = requestingClientId;
            this.requestingUserName = requestingUserName;
            this.requestingMachineName = requestingMachineName;
        }
        
        public SharedViewSessionGid SharedViewSession
        {
            get
            {
                return this.sharedViewSessionGid;
            }
        }
        
        public string SavedViewName
        {
            get
            {
                return this.savedViewName;
            }
        }
        
        public string Message
        {
            get
            {
                return this.msg;
            }
        }
        
        public LoginSessionGid RequestingSession
        {
            get
            {
                return this.requestingSessionId;
            }
        }
        
        public Uuid RequestingClientId
        {
            get
            {
                return this.requestingClientId;
            }
        }
        
        public string RequestingUserName
        {
            get
            {
                return this.requestingUserName;
            }
        }
        
        public string RequestingMachineName
        {
            get
            {
                return this.requestingMachineName;
            }
        }
    }
}
