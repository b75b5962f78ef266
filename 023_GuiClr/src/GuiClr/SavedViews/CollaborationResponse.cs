/*
 * Carries the answer to a collaboration request: the shared view session, whether it was accepted,
 * and who answered, given by session id, client id, user name and machine name. The constructor
 * sets every field, and the getters only read them back.
 */
namespace GuiClr.SavedViews
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    
    /// <summary>
    /// default(CollaborationResponse) skips the constructor, so IsAccepted reads false and each
    /// string is null.
    /// </summary>
    public struct CollaborationResponse
    {
        // Fields
        private SharedViewSessionGid sharedViewSessionGid;
        private bool bAccepted;
        private LoginSessionGid respondingSessionId;
        private Uuid respondingClientId;
        private string respondingUserName;
        private string respondingMachineName;
        
        // Methods
        public CollaborationResponse(SharedViewSessionGid sharedViewSessionGid, [MarshalAs(UnmanagedType.U1)] bool bAccepted, LoginSessionGid respondingSessionId, Uuid respondingClientId, string respondingUserName, string respondingMachineName)
        {
            // Values are stored as given, with no check for null or empty names.
            this.sharedViewSessionGid = sharedViewSessionGid;
            this.bAccepted = bAccepted;
            this.respondingSessionId = respondingSessionId;
            this.respondingClientId = respondingClientId;
            this.respondingUserName = respondingUserName;
            this.respondingMachineName = respondingMachineName;
        }
        
        public SharedViewSessionGid SharedViewSession
        {
            get
            {
                return this.sharedViewSessionGid;
            }
        }
        
        public bool IsAccepted
        {
            // MarshalAs U1 here and on the constructor parameter makes the bool cross interop as a
            // single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.bAccepted;
            }
        }
        
        public LoginSessionGid RespondingSession
        {
            get
            {
                return this.respondingSessionId;
            }
        }
        
        public Uuid RespondingClientId
        {
            get
            {
                return this.respondingClientId;
            }
        }
        
        public string RespondingUserName
        {
            get
            {
                return this.respondingUserName;
            }
        }
        
        public string RespondingMachineName
        {
            get
            {
                return this.respondingMachineName;
            }
        }
    }
}
