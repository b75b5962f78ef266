/*
 * Carries the inputs of one identity search: device ids, a start and end time, a result cap and
 * the identity id, all as plain settable properties. Clone returns a new instance built by the
 * copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;

namespace GuiClr.Search
{
    public class IdentitySearchParameters : ISearchParameters
    {
        private IEnumerable<Gid> m_deviceGids;
        private DateTime m_startTime;
        private DateTime m_endTime;

        private uint m_numResultsCap;
        private AccessControlGid m_identityId;

        public IdentitySearchParameters(IdentitySearchParameters identitySearchParameters)
        {
            StartTime = identitySearchParameters.StartTime;
            EndTime = identitySearchParameters.EndTime;

            // ToList gives the copy its own device list, so later changes to the source's
            // collection do not reach the clone. The source's DeviceGids must not be null here.
            // The other members are assigned directly.
            DeviceGids = identitySearchParameters.DeviceGids.ToList();
            NumResultsCap = identitySearchParameters.NumResultsCap;
            IdentityId = identitySearchParameters.IdentityId;
        }

        public IdentitySearchParameters()
        {
            // Starts with an empty device list, so DeviceGids is not null on a new instance.
            m_deviceGids = new List<AccessControlGid>();
        }

        public IEnumerable<Gid> DeviceGids
        {
            get => m_deviceGids;
            set => m_deviceGids = value;
        }

        public DateTime StartTime
        {
            get => m_startTime;
            set => m_startTime = value;
        }

        public DateTime EndTime
        {
            get => m_endTime;
            set => m_endTime = value;
        }

        public ISearchParameters Clone()
        {
            return new IdentitySearchParameters(this);
        }

        public uint NumResultsCap
        {
            get => m_numResultsCap;
            set => m_numResultsCap = value;
        }

        public AccessControlGid IdentityId
        {
            get => m_identityId;
            set => m_identityId = value;
        }
    }
}
