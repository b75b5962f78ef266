/*
 * Wraps one alarm configuration as a bindable list item, copying its id and name and holding its
 * cameras filtered through the system catalog for the alarm's cluster.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GuiClr.App;

namespace GuiClr.Search
{
    public class AlarmSource : ProxyBase
    {
        public AlarmSource(IAlarmConfig alarmConfig)
        {
            m_alarmGid = alarmConfig.AlarmGid;
            m_alarmName = alarmConfig.AlarmName;
            // Set through the property after m_alarmGid, because the setter needs the alarm's
            // cluster id to filter.
            AssociatedCameras = alarmConfig.AssociatedCameras;
        }

        public IEnumerable<DeviceGid> AssociatedCameras 
        { 
            get => m_associatedCameras;
            set 
            { 
                // Every assignment re-filters and copies into a new list, so later changes to the
                // caller's sequence do not affect the stored cameras.
                m_associatedCameras = DeviceOps.GetFilteredCamerasFromSystemCatalog(m_alarmGid.ToClusterGid, value).ToList();
                RaisePropertyChanged_(() => AssociatedCameras);
            }
        }

        public AlarmGid Id => m_alarmGid;

        public string Name
        {
            get => m_alarmName;
            set => SetValue_(ref m_alarmName, value, () => Name);
        }

        public override string ToString() {
            return m_alarmName;
        }

        private AlarmGid m_alarmGid;
        private string m_alarmName;
        private List<DeviceGid> m_associatedCameras;
    }
}
