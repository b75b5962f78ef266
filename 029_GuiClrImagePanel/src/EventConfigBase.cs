/*
 * Supplies the shared part of an analytics event configuration: abstract settings that subclasses
 * implement over the protected fields declared at the end, plus read-only views derived from those
 * fields, such as second-based TimeSpans, localized labels, the sensor kind an activity needs and
 * the value ranges for editors. The derived members read the fields directly rather than the
 * abstract properties, so an implementation must store its values in these fields. Subclasses
 * build Clone, Equals, GetHashCode and ToString on the protected helpers Clone_, Equals_,
 * GetHashCode_ and ToStringBuilder_, which cover the shared scalar settings and leave the beam or
 * roi zone to the subclass. The static constructor fills the lookup tables once, before any member
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using EagleClr;
using GuiClr.ImagePanel;

namespace GuiClr.ImagePanel
{
    public abstract class EventConfigBase : ProxyBase, ICloneable
    {
        #region EXPORTED_NESTED_CLASS(ES)

        /// <summary>
        /// Lets collections such as dictionaries or LINQ Distinct compare configs by value through
        /// the type's own Equals and GetHashCode; both methods call through their argument, so a
        /// null lhs or obj throws NullReferenceException.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<EventConfigBase>
        {
            public bool Equals(EventConfigBase lhs, EventConfigBase rhs)
            {
                return lhs.Equals(rhs);
            }

            public int GetHashCode(EventConfigBase obj)
            {
                return obj.GetHashCode();
            }
        }

        #endregion

        #region CONSTANTS_

        /// <summary>
        /// Detection time (in seconds, as DetectionTimeSpan reads it) runs from 0 to 4 and
        /// sensitivity from 6 to 10; these bounds are only exposed through the Minimum/Maximum
        /// properties below for callers to apply, as the setters store whatever they receive.
        /// </summary>
        private const int k_maxDetectionTime = 4;
        private const int k_minDetectionTime = 0;
        private const int k_maxSensitivity = 10;
        private const int k_minSensitivity = 6;

        /// <summary>
        /// Distance and both temperature thresholds have a floor of zero and a ceiling of
        /// float.MaxValue.
        /// </summary>
        private const float k_minDistance = 0.0f;
        private const float k_maxDistance = float.MaxValue;

        private const float k_minElevatedTemperature = 0.0f;
        private const float k_maxElevatedTemperature = float.MaxValue;

        private const float k_minLowerTemperature = 0.0f;
        private const float k_maxLowerTemperature = float.MaxValue;

        /// <summary>
        /// Label lookup tables keyed by flag value, shared by all instances and filled by the
        /// static constructor; AppendDetectionClass_ and AppendDetectionSubclass_ index them
        /// directly, so a key missing here throws KeyNotFoundException.
        /// </summary>
        protected static Dictionary<AnalyticObjectTypes, string> m_translatedObjects = new Dictionary<AnalyticObjectTypes, string>();
        protected static Dictionary<AnalyticObjectSubtypes, string> m_translatedSubObjects = new Dictionary<AnalyticObjectSubtypes, string>();
        protected static List<ActivityType> m_limitSupportedActivies = new List<ActivityType>();

        /// <summary>
        /// Runs once, before the first use of the type; the localized strings are fetched then and
        /// kept afterwards, not re-read on each call.
        /// </summary>
        static EventConfigBase()
        {
            m_translatedObjects[AnalyticObjectTypes.Boat] = Localization.GetString("AnalyticEventConfigurationDetectionClassBoat");
            m_translatedObjects[AnalyticObjectTypes.Person] = Localization.GetString("AnalyticEventConfigurationDetectionClassPerson");
            m_translatedObjects[AnalyticObjectTypes.Suspicious] = Localization.GetString("AnalyticEventConfigurationDetectionClassSuspicious");
            m_translatedObjects[AnalyticObjectTypes.Unknown] = Localization.GetString("AnalyticEventConfigurationDetectionClassUnknown");
            m_translatedObjects[AnalyticObjectTypes.Vehicle] = Localization.GetString("AnalyticEventConfigurationDetectionClassVehicle");
            m_translatedObjects[AnalyticObjectTypes.Face] = Localization.GetString("AnalyticEventConfigurationDetectionClassFace");

            m_translatedSubObjects[AnalyticObjectSubtypes.Unknown] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassUnknown");
            m_translatedSubObjects[AnalyticObjectSubtypes.HumanBody] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassHumanBody");
            m_translatedSubObjects[AnalyticObjectSubtypes.HumanFace] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassHumanFace");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleBicycle] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleBicycle");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleMotorcycle] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleMotorcycle");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleCar] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleCar");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleBoat] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleBoat");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleTruck] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleTruck");
            m_translatedSubObjects[AnalyticObjectSubtypes.VehicleBus] = Localization.GetString("AnalyticEventConfigurationDetectionSubclassVehicleBus");

            // Only these four activities let the Limit setting be edited, according to
            // IsLimitConfigurable; e.g. ObjectLoitering is not listed, so it reports false.
            m_limitSupportedActivies.Add(ActivityType.ObjectPresent);
            m_limitSupportedActivies.Add(ActivityType.ObjectsCrossedBeam);
            m_limitSupportedActivies.Add(ActivityType.ObjectEnters);
            m_limitSupportedActivies.Add(ActivityType.ObjectLeaves);
        }

        #endregion

        #region PROPERTIES_

        /// <summary>
        /// The abstract settings carry no storage of their own; AtomicEventConfig backs each with
        /// one of the protected fields below.
        /// </summary>
        public abstract int Id
        {
			get;
			set;
        }

        public abstract string Name
        {
			get;
			set;
        }

        public abstract bool Enabled
        {
			get;
			set;
        }

        public abstract AnalyticObjectTypes ObjectTypes
        {
			get;
			set;
        }

        public abstract ActivityType Activity
        {
			get;
			set;
        }

		public abstract int DetectionTime
		{
			get;
			set;
		}

		public abstract int BlockedTime
		{
			get;
			set;
		}

		public abstract int Limit
		{
			get;
			set;
		}

		public abstract int Sensitivity
        {
			get;
			set;
		}

		public abstract int Timeout
		{
			get;
			set;
		}

        public abstract float Distance
        {
            get;
            set;
        }

        public abstract float ElevatedTemperatureThreshold
        {
            get;
            set;
        }

        public abstract bool IsExcludedFromConfig
        {
            get;
            set;
        }

        public abstract float LowerTemperatureThreshold
        {
            get;
            set;
        }

        public abstract string Message
        {
			get;
			set;
        }

        public abstract int GroupId
        {
            get;
            set;
        }

        public abstract AnalyticObjectSubtypes ObjectSubtypes
        {
            get;
            set;
        }

        public abstract Roi Roi
        {
            get;
            set;
        }

        public abstract Beam Beam
        {
            get;
            set;
        }

        public TimeSpan BlockedTimeSpan
        {
            // The stored int is read as seconds: a BlockedTime of 90 gives 00:01:30, and a
            // negative value gives a negative span.
            get { return new TimeSpan(0, 0, 0, m_blockedTime); }
        }

        public TimeSpan TimeoutTimeSpan
        {
            get { return new TimeSpan(0, 0, 0, m_timeout); }
        }

        public TimeSpan DetectionTimeSpan
        {
            get { return new TimeSpan(0, 0, 0, m_detectionTime); }
        }

        /// <summary>
        /// Follows the current activity, so changing Activity can switch the zone kind the config
        /// needs, e.g. from roi to beam.
        /// </summary>
        public SensorType SupportedSensorType
        {
            get { return GetSupportedSensorType(m_activityType); }
        }

        public string ObjectTypesString
        {
            get
            {
                // Selected classes come first in a fixed order, then only those subclasses whose
                // parent class is not selected; e.g. ObjectTypes Person with subtypes HumanFace
                // and VehicleCar yields the Person label then the car label, because HumanFace is
                // hidden under the selected Person class. An empty selection gives an empty
                // string.
                var classes = new StringBuilder();
                AppendDetectionClass_(classes, AnalyticObjectTypes.Boat);
                AppendDetectionClass_(classes, AnalyticObjectTypes.Person);
                AppendDetectionClass_(classes, AnalyticObjectTypes.Suspicious);
                AppendDetectionClass_(classes, AnalyticObjectTypes.Unknown);
                AppendDetectionClass_(classes, AnalyticObjectTypes.Vehicle);
                AppendDetectionClass_(classes, AnalyticObjectTypes.Face);

                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Person, AnalyticObjectSubtypes.HumanBody);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Person, AnalyticObjectSubtypes.HumanFace);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleBicycle);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleMotorcycle);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleCar);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleBoat);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleTruck);
                AppendDetectionSubclass_(classes, AnalyticObjectTypes.Vehicle, AnalyticObjectSubtypes.VehicleBus);

                return classes.ToString();
            }
        }

        public string ActivityString
        {
            get
            {
                return GetActivityString(m_activityType);
            }
        }

        public string EnabledString
        {
            get
            {
                // Returns the localized enabled or disabled label rather than the raw bool.
                return Localization.GetString(m_enabled ? "AnalyticEventConfigurationEventEnabled" : "AnalyticEventConfigurationEventDisabled");
            }
        }

        public bool PersonEnabled
        {
			// True when the Person flag bit is set in the object types, whatever other classes are
			// set with it; VehicleEnabled tests the Vehicle bit the same way.
			get { return (m_objectTypes & AnalyticObjectTypes.Person) > 0; }
        }

		public bool VehicleEnabled
		{
			get { return (m_objectTypes & AnalyticObjectTypes.Vehicle) > 0; }
		}

		public int MaximumSensitivity
		{
			get { return k_maxSensitivity; }
		}

		public int MinimumSensitivity
		{
			get { return k_minSensitivity; }
		}

		public int MaximumDetectionTime
		{
			get { return k_maxDetectionTime; }
		}

		public int MinimumDetectionTime
		{
			get { return k_minDetectionTime; }
		}

        public float MinimumDistance
        {
            get { return k_minDistance; }
        }

        public float MaximumDistance
        {
            get { return k_maxDistance; }
        }

        public float MinimumElevatedTemperature
        {
            get { return k_minElevatedTemperature; }
        }

        public float MaximumElevatedTemperature
        {
            get { return k_maxElevatedTemperature; }
        }

        public float MinimumLowerTemperature
        {
            get { return k_minLowerTemperature; }
        }

        public float MaximumLowerTemperature
        {
            get { return k_maxLowerTemperature; }
        }

        public bool IsLimitConfigurable
        {
            get
            {
                // List.Contains scans the four entries; any activity not in the list, including
                // Unknown, gives false.
                return m_limitSupportedActivies.Contains(m_activityType);
            }
        }
        #endregion

        #region OBJECT_OVERRIDES

        public abstract object Clone();

        public abstract override string ToString();

        public abstract override bool Equals(object obj);

        public abstract override int GetHashCode();

        #endregion

        #region PUBLIC_STATIC

        /// <summary>
        /// Returns a fresh comparer on each call; it holds no state, so one instance can be reused.
        /// </summary>
        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        /// <summary>
        /// Maps an activity to the kind of zone it needs: beam for the line-crossing and counting
        /// enter/exit activities, none for activities without a zone such as VideoLost or
        /// ScheduleStarted, and roi for the rest listed; ObjectCounting itself maps to roi while
        /// ObjectCountingEnter maps to beam. Any value not listed falls to default and gets none.
        /// </summary>
        public static SensorType GetSupportedSensorType(ActivityType activity)
        {
            switch (activity)
            {
                case ActivityType.Unknown:
                    return SensorType.none;
                case ActivityType.Undefined:
                    return SensorType.none;
                case ActivityType.ObjectCounting:
                    return SensorType.roi;
                case ActivityType.ObjectCrossesBeam:
                    return SensorType.beam;
                case ActivityType.SingleObjectEnters:
                    return SensorType.roi;
                case ActivityType.SingleObjectLeaves:
                    return SensorType.roi;
                case ActivityType.ObjectPresent:
                    return SensorType.roi;
                case ActivityType.ObjectNotPresent:
                    return SensorType.roi;
                case ActivityType.ProhibitedDirection:
                    return SensorType.roi;
                case ActivityType.ScheduleStarted:
                    return SensorType.none;
                case ActivityType.MonitoredObjectOccluded:
                    return SensorType.roi;
                case ActivityType.MonitoredObjectMissing:
                    return SensorType.roi;
                case ActivityType.ObjectLoitering:
                    return SensorType.roi;
                case ActivityType.ObjectStopped:
                    return SensorType.roi;
                case ActivityType.ObjectAppears:
                    return SensorType.roi;
                case ActivityType.ObjectDisappears:
                    return SensorType.roi;
                case ActivityType.ObjectEnters:
                    return SensorType.roi;
                case ActivityType.ObjectLeaves:
                    return SensorType.roi;
                case ActivityType.ObjectRequired:
                    return SensorType.roi;
                case ActivityType.ObjectsCrossedBeam:
                    return SensorType.beam;
                case ActivityType.ObjectsTooClose:
                    return SensorType.roi;
                case ActivityType.PersonAbnormallyLowTemperature:
                    return SensorType.roi;
                case ActivityType.PersonElevatedTemperature:
                    return SensorType.roi;
                case ActivityType.PersonNormalTemperature:
                    return SensorType.roi;
                case ActivityType.VideoLost:
                    return SensorType.none;
                case ActivityType.SceneChanged:
                    return SensorType.none;
                case ActivityType.SmartMotion:
                    return SensorType.roi;
                case ActivityType.ObjectCountingEnter:
                    return SensorType.beam;
                case ActivityType.ObjectCountingExit:
                    return SensorType.beam;
                case ActivityType.ObjectsInAreaAutotrack:
                    return SensorType.roi;
                case ActivityType.RadiometricTemperatureThreshold:
                    return SensorType.roi;
                case ActivityType.RadiometricTemperatureChange:
                    return SensorType.roi;
                default:
                    return SensorType.none;
            }
        }

        public static string GetActivityString(ActivityType type)
        {
            // ObjectNotPresent is shown with the ObjectRequired label, since it is swapped for
            // that value before the switch.
            if(type == ActivityType.ObjectNotPresent)
            {
                type = ActivityType.ObjectRequired;
            }

            switch (type)
            {
                case ActivityType.ObjectPresent: return Localization.GetString("AnalyticsActivityTypeObjectPresentLabel");
                case ActivityType.ObjectsInAreaAutotrack: return Localization.GetString("AnalyticsActivityTypeObjectsInAreaAutotrackLabel");
                case ActivityType.ObjectNotPresent: return Localization.GetString("AnalyticsActivityTypeObjectNotPresentLabel");
                case ActivityType.ObjectLoitering: return Localization.GetString("AnalyticsActivityTypeObjectLoiteringLabel");
                case ActivityType.ObjectsCrossedBeam: return Localization.GetString("AnalyticsActivityTypeObjectsCrossedBeamLabel");
                case ActivityType.ObjectCounting: return Localization.GetString("AnalyticsActivityTypeObjectCountingLabel");
                case ActivityType.ObjectRequired: return Localization.GetString("AnalyticsActivityTypeObjectRequiredLabel");
                case ActivityType.ObjectEnters: return Localization.GetString("AnalyticsActivityTypeObjectEntersLabel");
                case ActivityType.ObjectLeaves: return Localization.GetString("AnalyticsActivityTypeObjectLeavesLabel");
                case ActivityType.ObjectStopped: return Localization.GetString("AnalyticsActivityTypeObjectStoppedLabel");
                case ActivityType.ProhibitedDirection: return Localization.GetString("AnalyticsActivityTypeProhibitedDirectionLabel");
                case ActivityType.ObjectCountingEnter: return Localization.GetString("AnalyticsActivityTypeObjectCountingEnterLabel");
                case ActivityType.ObjectCountingExit: return Localization.GetString("AnalyticsActivityTypeObjectCountingExitLabel");
                case ActivityType.ObjectsTooClose: return Localization.GetString("AnalyticsActivityTypeObjectsTooCloseLabel");
                case ActivityType.PersonAbnormallyLowTemperature: return Localization.GetString("AnalyticsActivityTypePersonAbnormallyLowTemperatureLabel");
                case ActivityType.PersonElevatedTemperature: return Localization.GetString("AnalyticsActivityTypePersonElevatedTemperatureLabel");
                case ActivityType.PersonNormalTemperature: return Localization.GetString("AnalyticsActivityTypePersonNormalTemperatureLabel");
                // Activities without a case here, such as VideoLost, SmartMotion or ObjectAppears,
                // get the unknown label.
                default: return Localization.GetString("AnalyticsActivityTypeUnknownLabel");
            }
        }

        #endregion

        #region PROTECTED METHODS

        /// <summary>
        /// Creates the subclass through its parameterless constructor and copies each shared scalar
        /// setting through the clone's setters, so any logic in those setters runs; the beam and
        /// roi are not copied here and the caller fills them.
        /// </summary>
        protected TClone Clone_<TClone>() where TClone : EventConfigBase, new()
        {
			var clone = new TClone();

			clone.Id = Id;
			clone.Name = Name;
			clone.Enabled = Enabled;
			clone.ObjectTypes = ObjectTypes;
			clone.Activity = Activity;
			clone.DetectionTime = DetectionTime;
			clone.BlockedTime = BlockedTime;
			clone.Limit = Limit;
			clone.Sensitivity = Sensitivity;
			clone.Timeout = Timeout;
			clone.Message = Message;
            clone.GroupId = GroupId;
            clone.ObjectSubtypes = ObjectSubtypes;
            clone.Distance = Distance;
            clone.ElevatedTemperatureThreshold = ElevatedTemperatureThreshold;
            clone.LowerTemperatureThreshold = LowerTemperatureThreshold;

            return clone;
        }

        protected StringBuilder ToStringBuilder_()
        {
			var sb = new StringBuilder();

			// The bracket is opened but not closed and the last entry has no trailing separator,
			// so a subclass appends its own ", Name:value" parts and then the closing bracket.
			sb.Append("[");
            sb.AppendFormat("Id:{0}, ", Id);
            // A null, empty or whitespace-only name prints as nothing; Message below is printed as
            // given, and AppendFormat writes a null one as an empty string.
            sb.AppendFormat("Name:{0}, ", string.IsNullOrWhiteSpace(Name) ? string.Empty : Name);
            sb.AppendFormat("Enabled:{0}, ", Enabled);
            // ObjectTypesString is empty when no class or listed subclass is set, giving
            // "ObjectTypes:[]".
            sb.AppendFormat("ObjectTypes:[{0}], ", ObjectTypesString);
            sb.AppendFormat("Activity:{0}, ", ActivityString);
            sb.AppendFormat("DetectionTime:{0}, ", DetectionTime);
            sb.AppendFormat("BlockedTime:{0}, ", BlockedTime);
            sb.AppendFormat("Limit:{0}, ", Limit);
            sb.AppendFormat("Sensitivity:{0}, ", Sensitivity);
            sb.AppendFormat("Timeout:{0}, ", Timeout);
            sb.AppendFormat("Message:{0}, ", Message);
            sb.AppendFormat("GroupId:{0}, ", GroupId);
            sb.AppendFormat("Distance:{0}, ", Distance);
            sb.AppendFormat("ElevateTemperatureThresold:{0}, ", ElevatedTemperatureThreshold);
            sb.AppendFormat("LowerTemperatureThresold:{0}", LowerTemperatureThreshold);
            return sb;
        }

        protected bool Equals_(object obj)
        {
            // The reference check comes first, so an instance always equals itself even when a
            // float setting is NaN, which the != comparisons below would otherwise treat as
            // unequal.
            if (ReferenceEquals(this, obj)) return true;

			// Any EventConfigBase passes this cast; subclasses check their own type afterwards.
			var rhs = obj as EventConfigBase;
			if (rhs == null) return false;

            if (Id != rhs.Id) return false;
            // Names and messages compare by string value, with null equal only to null.
            if (Name != rhs.Name) return false;
            if (Enabled != rhs.Enabled) return false;
            if (ObjectTypes != rhs.ObjectTypes) return false;
            if (ObjectSubtypes != rhs.ObjectSubtypes) return false;
            if (Activity != rhs.Activity) return false;
            if (DetectionTime != rhs.DetectionTime) return false;
            if (BlockedTime != rhs.BlockedTime) return false;
            if (Limit != rhs.Limit) return false;
            if (Sensitivity != rhs.Sensitivity) return false;
            if (Timeout != rhs.Timeout) return false;
            if (Message != rhs.Message) return false;
            if (GroupId != rhs.GroupId) return false;
            // Floats compare exactly, so two thresholds that differ only in their last bit make
            // the configs unequal.
            if (Distance != rhs.Distance) return false;
            if (ElevatedTemperatureThreshold != rhs.ElevatedTemperatureThreshold) return false;
            if (LowerTemperatureThreshold != rhs.LowerTemperatureThreshold) return false;
            return true;
        }

        protected int GetHashCode_()
        {
            // Built only from settings that Equals_ compares, so configs it reports as equal
            // hash alike.
            unchecked
            {
                // Seed 17 and multiplier 31 mix the four fields in order; e.g. Id 2 gives 17*31+2
                // = 529 before Name is mixed in. unchecked lets the products wrap instead of
                // throwing when the build checks overflow.
                var hash = 17;
                hash = hash * 31 + Id;
                hash = hash * 31 + (Name == null ? 0 : Name.GetHashCode());
                hash = hash * 31 + Activity.GetHashCode();
                hash = hash * 31 + GroupId;
                return hash;
            }
        }

        #endregion

        #region PRIVATE METHODS

        private void AppendDetectionClass_(StringBuilder sb, AnalyticObjectTypes detectionClass)
        {
            // Tests whether any bit of the class flag is set in m_objectTypes; the separator is
            // written only after a first entry, so the list never starts with ", ".
            if ((m_objectTypes & detectionClass) > 0)
            {
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(m_translatedObjects[detectionClass]);
            }
        }

        private void AppendDetectionSubclass_(StringBuilder sb, AnalyticObjectTypes detectionClass, AnalyticObjectSubtypes detectionSubclass)
        {
            // Class is absent, but Subclass is present
            var classIsMissing = ((m_objectTypes & detectionClass) == 0);
            // The test runs on both values widened to ulong; any shared bit counts as present.
            var subClassIsPresent = (((ulong)m_objectSubtypes & (ulong)detectionSubclass) > 0);
            if (classIsMissing && subClassIsPresent)
            {
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(m_translatedSubObjects[detectionSubclass]);
            }
        }

        #endregion

        #region FIELDS_

        /// <summary>
        /// Backing storage for the abstract settings, protected so subclasses can write them and
        /// the derived properties above can read them without going through the abstract getters.
        /// </summary>
        protected ActivityType m_activityType;
        protected AnalyticObjectTypes m_objectTypes;
        protected AnalyticObjectSubtypes m_objectSubtypes;
        /// <summary>
        /// m_beam and m_roi hold the zone; AtomicEventConfig's setters keep at most one of them
        /// non-null.
        /// </summary>
        protected Beam m_beam;
        protected bool m_enabled;
        protected int m_blockedTime;
        protected int m_detectionTime;
		protected int m_groupId;
		protected int m_id;
		protected int m_limit;
		protected int m_sensitivity;
		protected int m_timeout;
        protected float m_distance;
        protected float m_elevatedTemperatureThreshold;
        protected float m_lowerTemperatureThreshold;
        protected bool m_isExcludedFromConfig = false;
        protected Roi m_roi;
		protected string m_name;
		protected string m_message;

        #endregion
    }
}
