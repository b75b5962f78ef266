/*
 * A saved-view panel that records an access control id, a stream mode and a badge size. These
 * three are read-only after construction, while the id and position stay settable through
 * ChildPanel.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    
    public class DoorSwipesPanelSavedView : ChildPanel
    {
        // Fields
        private AccessControlGid m_accessControlId;
        private StreamMode m_streamMode;
        private double m_badgeSize;
        
        // Methods
        public DoorSwipesPanelSavedView(AccessControlGid accessControlGid, StreamMode streamMode, double badgeSize, Uuid uuid, uint position) : base(uuid, position)
        {
            // The constructor takes its own values first and passes the uuid and position, which
            // come last, on to ChildPanel.
            this.m_accessControlId = accessControlGid;
            this.m_streamMode = streamMode;
            // badgeSize is kept as given, with no range check.
            this.m_badgeSize = badgeSize;
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.DoorSwipes;
            }
        }
        
        public AccessControlGid AccessControlId
        {
            get
            {
                return this.m_accessControlId;
            }
        }
        
        public StreamMode StreamMode
        {
            get
            {
                return this.m_streamMode;
            }
        }
        
        public double BadgeSize
        {
            get
            {
                return this.m_badgeSize;
            }
        }
    }
}
