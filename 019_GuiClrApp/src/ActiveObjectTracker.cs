/*
 * Reference-counts objects marked active per tracking type and raises that type's changed event
 * only when an object enters or leaves the active set. SetActive keeps a per-object count, so only
 * the first activation and the last deactivation are changes. Between BeginUpdate and EndUpdate
 * those changes are collected in a pending map rather than raised. The outermost EndUpdate then
 * flushes one added/removed batch per type. Handlers are held through WeakEvent instances, one per
 * type.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using GuiClr;

namespace GuiClr.App
{
    public class ActiveObjectTracker : IDisposable, IActiveObjectTracker
    {
        /// <summary>
        /// One slot per TrackingType value, indexed by the enum's integer value.
        /// </summary>
        private TrackerInfo[] m_types;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; while nonzero, changes are deferred into the pending
        /// maps.
        /// </summary>
        private uint m_updateCount;
        private WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>> m_generalObjectsChanged = new WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>>();
        private WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>> m_liveObjectsChanged = new WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>>();
        private WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>> m_playbackObjectsChanged = new WeakEvent<TrackedObjectHandler, IEnumerable<Gid>, IEnumerable<Gid>>();

        public ActiveObjectTracker()
        {
            // Sizing from the largest enum value lets (int)type index the array directly; if the
            // largest value is 2, three slots are made and any gap values get unused slots.
            int maxType = Convert.ToInt32(Enum.GetValues(typeof(TrackingType)).Cast<TrackingType>().Max<TrackingType>());
            this.m_types = new TrackerInfo[maxType + 1];
            for (int i = 0; i <= maxType; i++)
            {
                this.m_types[i] = new TrackerInfo();
            }
        }

        public void Dispose()
        {
        }

        public void SetActive(Gid obj, TrackingType type, bool bActive)
        {
            // A type value outside the array range throws here.
            TrackerInfo info = this.m_types[(int) type];
            bool bChanged = false;
            if (bActive)
            {
                uint activeCount;
                // Already active: only the count grows and no event is raised, so two callers
                // activating the same object leave a count of 2.
                if (info.m_activeObjects.TryGetValue(obj, out activeCount))
                {
                    activeCount++;
                    info.m_activeObjects[obj] = activeCount;
                }
                else
                {
                    bChanged = true;
                    info.m_activeObjects[obj] = 1;
                }
            }
            else
            {
                uint activeCount;
                // Deactivating an object that is not active is ignored.
                if (info.m_activeObjects.TryGetValue(obj, out activeCount))
                {
                    // Only dropping the last reference removes the object and counts as a change;
                    // a count of 2 just becomes 1.
                    if (activeCount == 1)
                    {
                        bChanged = true;
                        uint removedCount;
                        info.m_activeObjects.TryRemove(obj, out removedCount);
                    }
                    else
                    {
                        activeCount--;
                        info.m_activeObjects[obj] = activeCount;
                    }
                }
            }
            if (bChanged)
            {
                // Inside a batch, the change is recorded instead of raised.
                if (this.m_updateCount > 0)
                {
                    bool bPendingActive;
                    if (info.m_pendingObjects.TryGetValue(obj, out bPendingActive))
                    {
                        // An opposite pending entry cancels out: an object activated and then
                        // fully deactivated within one batch produces no event at flush.
                        if (bPendingActive != bActive)
                        {
                            bool bRemovedActive;
                            info.m_pendingObjects.TryRemove(obj, out bRemovedActive);
                        }
                    }
                    else
                    {
                        info.m_pendingObjects[obj] = bActive;
                    }
                }
                else
                {
                    // Outside a batch, each change is raised at once as a one-item added or
                    // removed list.
                    List<Gid> added = new List<Gid>();
                    List<Gid> removed = new List<Gid>();
                    if (bActive)
                    {
                        added.Add(obj);
                    }
                    else
                    {
                        removed.Add(obj);
                    }
                    this.Update_(type, added, removed);
                }
            }
        }

        /// <summary>
        /// Stream modes other than live and playback are ignored.
        /// </summary>
        public void SetActive(Gid obj, StreamMode mode, bool bActive)
        {
            switch (mode)
            {
                case StreamMode.STREAM_MODE_LIVE:
                    this.SetActive(obj, TrackingType.live, bActive);
                    break;

                case StreamMode.STREAM_MODE_PLAYBACK:
                    this.SetActive(obj, TrackingType.playback, bActive);
                    break;
            }
        }

        /// <summary>
        /// Routes a batch to the event of its tracking type; any other type value raises nothing.
        /// </summary>
        private void Update_(TrackingType type, IEnumerable<Gid> added, IEnumerable<Gid> removed)
        {
            switch (type)
            {
                case TrackingType.general:
                    this.m_generalObjectsChanged.Raise(added, removed);
                    break;

                case TrackingType.live:
                    this.m_liveObjectsChanged.Raise(added, removed);
                    break;

                case TrackingType.playback:
                    this.m_playbackObjectsChanged.Raise(added, removed);
                    break;
            }
        }

        public event TrackedObjectHandler GeneralObjectsChanged
        {
            add
            {
                this.m_generalObjectsChanged.Add(value);
            }
            remove
            {
                this.m_generalObjectsChanged.Remove(value);
            }
        }

        public event TrackedObjectHandler LiveObjectsChanged
        {
            add
            {
                this.m_liveObjectsChanged.Add(value);
            }
            remove
            {
                this.m_liveObjectsChanged.Remove(value);
            }
        }

        public event TrackedObjectHandler PlaybackObjectsChanged
        {
            add
            {
                this.m_playbackObjectsChanged.Add(value);
            }
            remove
            {
                this.m_playbackObjectsChanged.Remove(value);
            }
        }

        public bool IsActive(Gid obj, TrackingType type)
        {
            return this.m_types[(int) type].m_activeObjects.ContainsKey(obj);
        }

        public IEnumerable<Gid> GetActive(TrackingType type)
        {
            return this.m_types[(int) type].m_activeObjects.Keys;
        }

        public void BeginUpdate()
        {
            this.m_updateCount++;
        }

        public void EndUpdate()
        {
            // An EndUpdate without a matching BeginUpdate does nothing, so the counter cannot wrap
            // below zero.
            if (this.m_updateCount != 0)
            {
                this.m_updateCount--;
                // Only the outermost EndUpdate flushes; inner ones just decrement.
                if (this.m_updateCount <= 0)
                {
                    for (int i = 0; i < this.m_types.Length; i++)
                    {
                        TrackerInfo info = this.m_types[i];
                        if (info.m_pendingObjects.Count != 0)
                        {
                            List<Gid> added = new List<Gid>();
                            List<Gid> removed = new List<Gid>();
                            foreach (KeyValuePair<Gid, bool> pair in info.m_pendingObjects)
                            {
                                if (pair.Value)
                                {
                                    added.Add(pair.Key);
                                }
                                else
                                {
                                    removed.Add(pair.Key);
                                }
                            }
                            // The loop index is cast back to TrackingType, relying on the array
                            // being indexed by enum value.
                            this.Update_((TrackingType) i, added, removed);
                            // Cleared after raising, so the next batch for this type starts empty.
                            info.m_pendingObjects.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pending maps an object to true for added or false for removed; active maps an object to
        /// its number of outstanding activations.
        /// </summary>
        private class TrackerInfo
        {
            public readonly ConcurrentDictionary<Gid, bool> m_pendingObjects = new ConcurrentDictionary<Gid, bool>();
            public readonly ConcurrentDictionary<Gid, uint> m_activeObjects = new ConcurrentDictionary<Gid, uint>();
        }
    }
}
