/*
 * Holds one event rule's settings as protobuf-serializable properties, each stored in a field
 * inherited from EventConfigBase and written through SetValue_. The rule's zone is either a beam
 * or a roi: assigning a non-null one clears the other, so these setters keep at most one of them
 * set. Clone, Equals and ToString first call the base helpers for the shared settings, then add
 * the zone, which those helpers skip.
 */
using System;
using System.Diagnostics;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public sealed class AtomicEventConfig : EventConfigBase
    {
        #region PROPERTIES_

        /// <summary>
        /// The numbers in the ProtoMember attributes identify each field in serialized data;
        /// renumbering or reusing one makes existing stored configs read back into the wrong
        /// properties.
        /// </summary>
        [ProtoMember(1)]
        public override int Id
        {
            get { return m_id; }
            set { SetValue_(ref m_id, value, () => Id); }
        }

        [ProtoMember(2)]
        public override string Name
        {
            get { return m_name; }
            set { SetValue_(ref m_name, value, () => Name); }
        }

        [ProtoMember(3)]
        public override bool Enabled
        {
            get { return m_enabled; }
            set { SetValue_(ref m_enabled, value, () => Enabled); }
        }

        [ProtoMember(4)]
        public override AnalyticObjectTypes ObjectTypes
        {
            get { return m_objectTypes; }
            set { SetValue_(ref m_objectTypes, value, () => ObjectTypes); }
        }

        [ProtoMember(5)]
        public override ActivityType Activity
        {
            get { return m_activityType; }
            set { SetValue_(ref m_activityType, value, () => Activity); }
        }

		[ProtoMember(6)]
		public override int DetectionTime
		{
			get { return m_detectionTime; }
			set { SetValue_(ref m_detectionTime, value, () => DetectionTime); }
		}

		[ProtoMember(7)]
		public override int BlockedTime
		{
			get { return m_blockedTime; }
			set { SetValue_(ref m_blockedTime, value, () => BlockedTime); }
		}

		[ProtoMember(8)]
		public override int Limit
		{
			get { return m_limit; }
			set { SetValue_(ref m_limit, value, () => Limit); }
		}

		[ProtoMember(9)]
		public override int Sensitivity
		{
            get { return m_sensitivity; }
            set { SetValue_(ref m_sensitivity, value, () => Sensitivity); }
        }

		[ProtoMember(10)]
		public override int Timeout
		{
            get { return m_timeout; }
            set { SetValue_(ref m_timeout, value, () => Timeout); }
        }

		[ProtoMember(11)]
		public override string Message
		{
            get { return m_message; }
            set { SetValue_(ref m_message, value, () => Message); }
        }

        [ProtoMember(12)]
        public override int GroupId 
        {
            get { return m_groupId; }
            set { SetValue_(ref m_groupId, value, () => GroupId); }
        }

        [ProtoMember(13)]
        public override Beam Beam
        {
            get { return m_beam; }
            set
            {
                // Roi is cleared before the beam is stored; a null beam leaves any roi alone, so
                // assigning null to both is how a config ends up with no zone at all.
                if (value != null)
                {
                    SetValue_(ref m_roi, null, () => Roi);
                }
                SetValue_(ref m_beam, value, () => Beam);
            }
        }

        [ProtoMember(14)]
        public override Roi Roi
        {
            get { return m_roi; }
            set
            { 
                // Mirror of the Beam setter: a non-null roi clears the beam first, a null one
                // leaves the beam as it is.
                if (value != null)
                {
                    SetValue_(ref m_beam, null, () => Beam);
                }
                SetValue_(ref m_roi, value, () => Roi);
            }
        }

        [ProtoMember(15)]
        public override AnalyticObjectSubtypes ObjectSubtypes
        {
            get { return m_objectSubtypes; }
            set { SetValue_(ref m_objectSubtypes, value, () => ObjectSubtypes); }
        }

        [ProtoMember(16)]
        public override float Distance
        {
            get { return m_distance; }
            set { SetValue_(ref m_distance, value, "Distance"); }
        }

        [ProtoMember(17)]
        public override float ElevatedTemperatureThreshold
        {
            get { return m_elevatedTemperatureThreshold; }
            set { SetValue_(ref m_elevatedTemperatureThreshold, value, "ElevatedTemperatureThreshold"); }
        }

        [ProtoMember(18)]
        public override float LowerTemperatureThreshold
        {
            get { return m_lowerTemperatureThreshold; }
            set { SetValue_(ref m_lowerTemperatureThreshold, value, "LowerTemperatureThreshold"); }
        }

        [ProtoMember(19)]
        public override bool IsExcludedFromConfig
        {
            get { return m_isExcludedFromConfig; }
            set { SetValue_(ref m_isExcludedFromConfig, value, "IsExcludedFromConfig"); }
        }
        #endregion

        #region OBJECT_OVERRIDES

        public override object Clone()
        {
			// Clone_ copies every shared scalar setting through the setters into a new instance
			// but leaves the zone empty, which the branches below fill.
			var clone = Clone_<AtomicEventConfig>();

            // The zone is copied too, so editing the clone's zone leaves the original's as it is.
            // Beam wins when both are set, which the setters prevent.
            if (m_beam != null)
            {
                clone.Beam = m_beam.Clone() as Beam;
            }
            else
            if (m_roi != null)
            {
                clone.Roi = m_roi.Clone() as Roi;
            }

            return clone;
        }

		public override bool Equals(object obj)
		{
			// Equals_ handles the reference check, null, any non-config object and all shared
			// scalar settings; only the zone is left for this method.
			if (!Equals_(obj)) return false;

			// A config of another EventConfigBase subclass with the same shared settings is still
			// unequal, since this cast gives null for it.
			var rhs = obj as AtomicEventConfig;
			if (rhs == null) return false;

            // The zone is checked from both sides, so a config without a beam or roi differs
            // from one that has it.
            if (m_beam != null || rhs.m_beam != null)
            {
                // object.Equals returns true for two nulls, false for one null, and otherwise
                // defers to the zone's own Equals; e.g. this config with beam B against an rhs
                // holding only roi R fails here, because rhs.m_beam is null.
                if (false == object.Equals(m_beam, rhs.m_beam))
                {
                    return false;
                }
            }

            if (m_roi != null || rhs.m_roi != null)
            {
                if (false == object.Equals(m_roi, rhs.m_roi))
                {
                    return false;
                }
            }

			return true;
		}

		public override int GetHashCode()
		{
			// The hash ignores the zone, so configs differing only in beam or roi share a hash;
			// that is allowed, since Equals still tells them apart.
			return GetHashCode_();
		}

		public override string ToString()
		{
            // The base builder leaves its opening bracket unclosed; the zone goes in before the
            // closing bracket appended below, e.g. "[Id:3, ..., LowerTemperatureThresold:0,
            // Roi:...]".
            var sb = ToStringBuilder_();

            if(m_beam != null)
            {
                sb.AppendFormat(", Beam:{0}", m_beam);
            }
            else
            if (m_roi != null)
            {
                sb.AppendFormat(", Roi:{0}", m_roi);
            }

            sb.Append("]");

            return sb.ToString();
		}

        #endregion
    }
}
