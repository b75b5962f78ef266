/*
 * Carries just the door event for a result with no camera; it has no image source and reports the
 * largest TypePriorityOrder value.
 */
using GuiClr.App;

namespace GuiClr.Search.Thumbnails
{
    public class NoCameraIdentityItem : BaseResultItem, IIdentityResultItem
    {
        public NoCameraIdentityItem(IDoorEventInfo doorEventInfo)
            : base(null)
        {
            m_doorEventInfo = doorEventInfo;
        }

        public IDoorEventInfo DoorEventInfo => m_doorEventInfo;

        public int TypePriorityOrder => int.MaxValue;

        private readonly IDoorEventInfo m_doorEventInfo;
    }
}
