/*
 * Configures one analytic event as a protobuf contract with fields 1 to 18, overriding the
 * abstract members of EventConfigBase and adding a SensorId. Each setter sends its change through
 * SetValue_. Roi and Beam are mutually exclusive: assigning a non-null value to one clears the
 * other and copies the new region's Id into SensorId. Clone, Equals, GetHashCode and ToString
 * start from the base helpers Clone_, Equals_, GetHashCode_ and ToStringBuilder_, and all but
 * GetHashCode then add SensorId.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public sealed class EventConfig : EventConfigBase, ICloneable
    {
        #region Serialized properties

        [ProtoMember(1)]
        public override int Id
        {
            get { return m_id; }
            set { SetValue_( ref m_id, value, () => this.Id ); }
        }

        [ProtoMember(2)]
        public override string Name
        {
            get { return m_name; }
            set { SetValue_( ref m_name, value, () => this.Name ); }
        }

        [ProtoMember(3)]
        public override bool Enabled
        {
            get { return m_enabled; }
            set { SetValue_( ref m_enabled, value, () => this.Enabled ); }
        }

        [ProtoMember(4)]
        public override AnalyticObjectTypes ObjectTypes
        {
            get { return m_objectTypes; }
            set { SetValue_( ref m_objectTypes, value, () => this.ObjectTypes ); }
        }

        [ProtoMember(5)]
        public override ActivityType Activity
        {
            get { return m_activityType; }
            set { SetValue_( ref m_activityType, value, () => this.Activity ); }
        }

        [ProtoMember(6)]
        public override int DetectionTime
        {
            get { return m_detectionTime; }
            set { SetValue_( ref m_detectionTime, value, () => this.DetectionTime ); }
        }

        [ProtoMember(7)]
        public override int BlockedTime
        {
            get { return m_blockedTime; }
            set { SetValue_( ref m_blockedTime, value, () => this.BlockedTime ); }
        }

        [ProtoMember(8)]
        public override int Limit
        {
            get { return m_limit; }
            set { SetValue_( ref m_limit, value, () => this.Limit ); }
        }

        /// <summary>
        /// SensorId is the one serialized property declared here rather than overridden; besides
        /// direct assignment, it is written whenever Roi or Beam receives a non-null value.
        /// </summary>
        [ProtoMember(9)]
        public int SensorId
        {
            get { return m_sensorId; }
            set { SetValue_( ref m_sensorId, value, () => this.SensorId ); }
        }

        [ProtoMember(10)]
        public override int Sensitivity
        {
            get { return m_sensitivity; }
            set { SetValue_( ref m_sensitivity, value, () => this.Sensitivity ); }
        }

        [ProtoMember(11)]
        public override int Timeout
        {
            get { return m_timeout; }
            set { SetValue_( ref m_timeout, value, () => this.Timeout ); }
        }

        [ProtoMember(12)]
        public override string Message
        {
            get { return m_message; }
            set { SetValue_( ref m_message, value, () => this.Message ); }
        }

        [ProtoMember(13)]
        public override int GroupId
        {
            get { return m_groupId; }
            set { SetValue_( ref m_groupId, value, () => this.GroupId ); }
        }

        [ProtoMember( 14 )]
        public override AnalyticObjectSubtypes ObjectSubtypes
        {
            get { return m_objectSubtypes; }
            set { SetValue_(ref m_objectSubtypes, value, () => this.ObjectSubtypes); }
        }

        /// <summary>
        /// From this property on, SetValue_ receives the property name as a string instead of an
        /// expression.
        /// </summary>
        [ProtoMember(15)]
        public override float Distance
        {
            get { return m_distance; }
            set { SetValue_( ref m_distance, value, "Distance" ); }
        }

        [ProtoMember(16)]
        public override float ElevatedTemperatureThreshold
        {
            get { return m_elevatedTemperatureThreshold; }
            set { SetValue_( ref m_elevatedTemperatureThreshold, value, "ElevatedTemperatureThreshold" ); }
        }

        [ProtoMember(17)]
        public override float LowerTemperatureThreshold
        {
            get { return m_lowerTemperatureThreshold; }
            set { SetValue_( ref m_lowerTemperatureThreshold, value, "LowerTemperatureThreshold" ); }
        }

        [ProtoMember(18)]
        public override bool IsExcludedFromConfig
        {
            get { return m_isExcludedFromConfig; }
            set { SetValue_( ref m_isExcludedFromConfig, value, "IsExcludedFromConfig" ); }
        }

        #endregion // Serialized properties

        #region Constructors

        public EventConfig()
            : base()
        { }

        #endregion // Constructors

        #region ICloneable Members

        public override Object Clone()
        {
            // SensorId belongs to this class, so it is set explicitly on the copy after Clone_ has
            // filled the base members.
            var clone = Clone_<EventConfig>();
            clone.SensorId = m_sensorId;
            return clone;
        }

        #endregion

        #region Public Methods

        public override Boolean Equals( Object obj )
        {
            // Equals_ checks the base members first; the as-cast then rejects objects of any other
            // type, and SensorId must match as well.
            if( !Equals_( obj ) ) return false;
            var event_ = obj as EventConfig;
            if( event_ == null ) return false;

            if( m_sensorId != event_.m_sensorId ) return false;
            return true;
        }

        public override Int32 GetHashCode()
        {
            // SensorId stays out of the hash; Equals only adds it as a further condition after
            // Equals_, so objects it calls equal still hash alike as long as GetHashCode_ agrees
            // with Equals_.
            return GetHashCode_();
        }

        public override String ToString()
        {
            var builder = ToStringBuilder_();
            // SensorId and the closing bracket are appended to the builder from ToStringBuilder_,
            // so the text ends like ", SensorId:3]".
            builder.AppendFormat( ", SensorId:{0}", m_sensorId );
            builder.Append( "]" );
            return builder.ToString();
        }

        #endregion // Public Methods

        #region Properties

        public override Roi Roi
        {
            get { return m_roi; }
            set
            {
                // Clearing Beam first keeps at most one region set. Example: with a Beam of Id 7
                // assigned, assigning a Roi with Id 2 nulls Beam, stores the Roi and sets SensorId
                // to 2; assigning null instead only clears Roi and leaves Beam and SensorId as
                // they were.
                if( value != null )
                {
                    SetValue_( ref m_beam, null, () => Beam );
                }
                SetValue_( ref m_roi, value, () => Roi );
                // SensorId follows the region only when one is assigned.
                if( m_roi != null ) SensorId = m_roi.Id;
            }
        }

        public override Beam Beam
        {
            get { return m_beam; }
            set
            {
                // Mirror of the Roi setter: a non-null beam clears Roi first, then SensorId takes
                // the beam's Id.
                if( value != null )
                {
                    SetValue_( ref m_roi, null, () => Roi );
                }
                SetValue_( ref m_beam, value, () => Beam );
                // As in Roi, SensorId follows the beam only when one is assigned.
                if( m_beam != null ) SensorId = m_beam.Id;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Backs SensorId; the other backing fields used here, including m_roi and m_beam, are
        /// inherited.
        /// </summary>
        private int m_sensorId;

        #endregion

    } //end class

} //end namespace
