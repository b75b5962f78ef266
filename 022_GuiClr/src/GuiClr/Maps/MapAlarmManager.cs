using System;
using System.Collections.Generic;
using GuiClr.Alarms;
using GuiClr;
using Eagle;
using NativeHandles;

namespace GuiClr.Maps
{
    /// <summary>
    /// Tracks alarm state and updates the flashing state of map displays
    /// </summary>
    internal unsafe partial class MapAlarmManager
        : IDisposable
    {
        #region Static Singleton Members

        /// <summary>Get a reference to the one and only instance in memory of
        /// this MapAlarmManager</summary>
        public static MapAlarmManager Instance
        {
            get
            {
                // Lazy creation without a lock assumes Instance is first used from one thread.
                // Concurrent first calls could create two managers.
                if(ms_pInstance == null)
                {
                    ms_pInstance = new MapAlarmManager();
                }
                return ms_pInstance;
            }
        }

        #endregion Static Singleton Members

        /// <summary />
        private void Destruct_()
        {
            // The finalizer path calls the public Dispose, which disposes managed handles and
            // suppresses finalization.
            Dispose();
        }

        /// <summary>Detach the alarm VC when we have no more devices to display and don't need the overhead of maintaining the platform VC</summary>
        private void DetachAlarmM_()
        {
            // The alarm view control is detached only when no device has a non-OK status and no
            // map is registered. Either one keeps the subscriptions alive.
            if (m_deviceCount <= 0 && m_mapList.Count == 0)
            {
                // Handlers are removed before Clear, while the view control is still reachable
                // through the handle.
                m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= OnAlarmInfoChanged_;
                m_pAlarmVC.op_MemberSelection().AlarmConfigChanged -= OnAlarmConfigChanged_;
                m_pAlarmVC.Clear();
            }
        }

        /// <summary>Called when the alarm information changes</summary>
        private void OnAlarmInfoChanged_(Uuid* serverId, boost.AlarmInfo* pAlarmInfo)
        {
            ProcessAlarmInfo_(pAlarmInfo);
        }

        /// <summary>Update flashing state of all maps</summary>
        private void UpdateFlashingMap_()
        {
            MapObjectMap e;
            List<MapObjectMap>.Enumerator enumerator1 = m_mapList.GetEnumerator();
            // An empty map list updates nothing.
            if (enumerator1.MoveNext())
            {
                do
                {
                    e = enumerator1.Current;
                    SetFlashing_(e);
                } while (enumerator1.MoveNext());
            }
        }

        #region Dispose

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The native implementation is released before the alarm view-control handle,
                    // and the handle is disposed even if that release throws.
                    m_pNativeImpl.Dispose();
                }
                finally
                {
                    m_pAlarmVC.Dispose();
                }
            }
            else
            {
                Destruct_();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
 
        #endregion Dispose

        /// <summary>Access the native implementation object</summary>
        private unsafe MapAlarmManagerNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>Number of devices with non-OK status</summary>
        private int m_deviceCount;

        /// <summary>Points to the alarm VC</summary>
        private readonly AlarmViewRef m_pAlarmVC;

        /// <summary>Static Singleton data member</summary>
        private static MapAlarmManager ms_pInstance;

        /// <summary>List of map-based displays</summary>
        private System.Collections.Generic.List<MapObjectMap> m_mapList;

        /// <summary>Access native services for alarm control</summary>
        private readonly MapAlarmNativeHandle m_pNativeImpl;
    }

}
