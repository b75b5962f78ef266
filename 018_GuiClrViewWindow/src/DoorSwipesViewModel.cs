/*
 * Holds one door's swipe badges, newest first, for display in a panel. AddDoorEvent builds an item
 * through the factory, starts its photo request and inserts it at the front. Real swipes are
 * capped at 100 by trimming from the end. A null event inserts a placeholder. Turning IsActive or
 * IsLive on adds one at the front, unless one is already first, and only when the door has access.
 * BadgeSize changes are forwarded through BadgeSizeChanged.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public class DoorSwipesViewModel : ProxyBase, IDisposable
    {
        private const int k_maxSwipes = 100;

        private readonly IGuiManagerBase m_guiManager;
        private readonly AccessControlGid m_doorId;
        private readonly string m_doorName;
        private readonly IDoorSwipeFactory m_factory;
        /// <summary>
        /// An ObservableCollection, so inserts and removals notify bound views even though it is
        /// exposed as ICollection.
        /// </summary>
        private readonly IList<IDoorSwipeItem> m_doorSwipeItems;

        private bool m_bHasAccess;

        public DoorSwipesViewModel(AccessControlGid doorId, string doorName, bool bHasAccess, IDoorSwipeFactory factory)
            : this(doorId, doorName, bHasAccess, factory, GuiManager.Instance)
        {

        }

        private bool m_isActive = true;
        private bool m_isLive = true;
        private double m_badgeSize = 1.0;

        public DoorSwipesViewModel(AccessControlGid doorId, string doorName, bool bHasAccess, IDoorSwipeFactory factory, IGuiManagerBase guiManager)
        {
            m_doorId = doorId;
            m_doorName = doorName;
            m_factory = factory;
            m_doorSwipeItems = new ObservableCollection<IDoorSwipeItem>();
            m_bHasAccess = bHasAccess;
            m_guiManager = guiManager;
        }

        public AccessControlGid DoorId
        {
            get
            {
                return m_doorId;
            }
        }

        public string DoorName
        {
            get
            {
                return m_doorName;
            }
        }

        public ICollection<IDoorSwipeItem> DoorSwipeItems
        {
            get
            {
                return m_doorSwipeItems;
            }
        }

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
            set
            {
                // A placeholder is added only when SetValue_ reports true and the new value is
                // true, that is, on turning back on.
                if (SetValue_(ref m_isActive, value, ()=>IsActive))
                {
                    if (m_isActive)
                    {
                        AddEmptyBadge_();
                    }
                }
            }
        }

        public bool IsLive
        {
            get
            {
                return m_isLive;
            }
            set
            {
                if (SetValue_(ref m_isLive, value, ()=>IsLive))
                {
                    if (m_isLive)
                    {
                        AddEmptyBadge_();
                    }
                }
            }
        }

        public bool HasAccess
        {
            get
            {
                return m_bHasAccess;
            }
            set
            {
                SetValue_(ref m_bHasAccess, value, ()=>HasAccess);
            }
        }

        public double BadgeSize
        {
            get
            {
                return m_badgeSize;
            }
            set
            {
                if (SetValue_(ref m_badgeSize, value, ()=>BadgeSize) && BadgeSizeChanged != null)
                {
                    BadgeSizeChanged(m_badgeSize);
                }
            }
        }

        public event DoubleHandler BadgeSizeChanged;

        public void AddDoorEvent(IDoorEventInfo doorEventInfo)
        {
            // While not live, real events are dropped but a null event still passes, so a
            // placeholder can be added; with IsLive false and a real event, the method returns at
            // once.
            if (!IsLive && doorEventInfo != null)
                return;

            RemoveMaxItemsCap_(doorEventInfo);

            IDoorSwipeItem doorSwipeItem = m_factory.CreateDoorSwipeItem(doorEventInfo);

            doorSwipeItem.RequestImage(m_guiManager);

            m_doorSwipeItems.Insert(0, doorSwipeItem);
        }

        private void RemoveMaxItemsCap_(IDoorEventInfo doorEventInfo)
        {
            // Only non-placeholder items are counted, and the trim runs when exactly 100 exist,
            // before the next real item is inserted. Items are removed from the end: trailing
            // placeholders go first and the loop stops after one real item is removed. For
            // example, a tail of real, away, away loses away, away, then real.
            if (doorEventInfo != null && DoorSwipeItems.Count(item => !(item is AwayDoorSwipeItem)) == k_maxSwipes)
            {
                bool bRunOneTime = true;

                while (bRunOneTime)
                {
                    var lastItem = m_doorSwipeItems.LastOrDefault();
                    // The loop repeats only while the item just removed was a placeholder.
                    bRunOneTime = lastItem is AwayDoorSwipeItem;

                    m_doorSwipeItems.Remove(lastItem);
                }
            }
        }

        private void AddEmptyBadge_()
        {
            if (!HasAccess)
                return;

            // Skipping when a placeholder is already first keeps repeated on-toggles from stacking
            // placeholders.
            if (!(m_doorSwipeItems.FirstOrDefault() is AwayDoorSwipeItem))
            {
                // A null event skips the trim, makes the factory return an AwayDoorSwipeItem, and
                // its RequestImage does nothing because its user id is null.
                AddDoorEvent(null);
            }
        }

        public void Dispose()
        {

        }
    }
}
