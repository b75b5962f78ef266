/*
 * Holds one configuration record of eighteen optional values and maps it to protobuf-net tags, XML
 * serialization and data binding. Each value lives in a nullable backing field, so "never set"
 * stays distinct from a value equal to its default. A public property reads the field with a
 * fallback (0, false or empty string) and raises PropertyChanged on every write. A paired
 * Specified property reports or toggles presence, and private ShouldSerialize and Reset methods
 * forward to that flag. Serializers therefore emit only values that were set, and protobuf fields
 * this class does not declare are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Dev.Analytics
{
	/// <summary>
	/// ProtoContract Name fixes the message name protobuf-net uses for this type, independent of
	/// the CLR class name.
	/// </summary>
	[Serializable]
	[ProtoContract(Name = "EventConfig")]
	public class EventConfig : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means absent on the wire and in XML. The public property substitutes 0, so only
		/// this field, not the property, tells an explicit 0 apart from unset.
		/// </summary>
		private uint? _id;

		/// <summary>
		/// A null here and an empty string both read as "" through name, but only null counts as
		/// not specified.
		/// </summary>
		private string _name;

		private bool? _enabled;

		private uint? _object_type_flags;

		private uint? _activity_type;

		private uint? _detection_time;

		private uint? _blocked_time;

		private uint? _limit;

		private uint? _sensor_id;

		private uint? _sensitivity;

		private uint? _timeout;

		private string _message;

		private uint? _group_id;

		private ulong? _object_subtype_flags;

		private float? _distance;

		private float? _elevated_temperature_threshold;

		private float? _lower_temperature_threshold;

		private bool? _is_excluded_from_config;

		/// <summary>
		/// Holds protobuf data with unrecognised tags and is created lazily by
		/// Extensible.GetExtensionObject. It lets a message read and rewritten through this class
		/// keep fields it does not declare.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Only members carrying ProtoMember take part in protobuf-net encoding. Tags 1 to 18
		/// identify the data on the wire, so changing a number breaks reading data written before.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			// Falls back to 0 when unset, so callers never see null; check idSpecified to learn
			// whether 0 was actually supplied.
			get
			{
				return _id ?? 0u;
			}
			set
			{
				// Assigning any value, 0 included, makes the field present, so it is serialized
				// from then on.
				_id = value;
				// Raised even when the new value equals the old one, so bound listeners can
				// receive notifications for unchanged values.
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// XmlIgnore keeps the flag itself out of the XML, while XmlSerializer still consults the
		/// XxxSpecified pattern to decide whether id is written. Browsable(false) hides it from
		/// property grids.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool idSpecified
		{
			get
			{
				return _id != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one: value true with
				// _id null, or value false with _id set. Example: on a fresh instance, idSpecified
				// = true stores 0u (the getter's fallback) and makes the field present;
				// idSpecified = false then clears it back to null, discarding the stored number.
				// Setting true when already present leaves the value untouched.
				if (value == (_id == null))
				{
					// Unlike the id setter, this path raises no PropertyChanged, so bound views
					// are not told that presence changed.
					_id = (value ? new uint?(id) : ((uint?)null));
				}
			}
		}

		/// <summary>
		/// protobuf-net and System.ComponentModel locate ShouldSerializeX and ResetX methods by
		/// name through reflection, which is why they can stay private. Returning false here makes
		/// the serializer skip tag 1.
		/// </summary>
		private bool ShouldSerializeid()
		{
			return idSpecified;
		}

		/// <summary>
		/// Returns the member to absent (null), not merely to 0, so ShouldSerializeid reports false
		/// afterwards.
		/// </summary>
		private void Resetid()
		{
			idSpecified = false;
		}

		/// <summary>
		/// DataFormat.Default for a string means length-prefixed UTF-8 on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
		public string name
		{
			get
			{
				// Never returns null: an absent name reads as "".
				return _name ?? "";
			}
			set
			{
				_name = value;
				OnPropertyChanged("name");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nameSpecified
		{
			get
			{
				return _name != null;
			}
			set
			{
				if (value == (_name == null))
				{
					// When switched on while absent, the getter yields "", so name becomes a
					// present empty string that will be serialized.
					_name = (value ? name : null);
				}
			}
		}

		private bool ShouldSerializename()
		{
			return nameSpecified;
		}

		private void Resetname()
		{
			nameSpecified = false;
		}

		/// <summary>
		/// A bool goes on the wire as a varint 0 or 1 under tag 3.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "enabled", DataFormat = DataFormat.Default)]
		public bool enabled
		{
			get
			{
				// An absent flag reads as false, the same as an explicit false; enabledSpecified
				// separates the two.
				return _enabled ?? false;
			}
			set
			{
				_enabled = value;
				OnPropertyChanged("enabled");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool enabledSpecified
		{
			get
			{
				return _enabled.HasValue;
			}
			set
			{
				// Same toggle as idSpecified, written with HasValue: switching on an absent flag
				// stores false as a present value.
				if (value == !_enabled.HasValue)
				{
					_enabled = (value ? new bool?(enabled) : ((bool?)null));
				}
			}
		}

		private bool ShouldSerializeenabled()
		{
			return enabledSpecified;
		}

		private void Resetenabled()
		{
			enabledSpecified = false;
		}

		/// <summary>
		/// TwosComplement encodes the uint as a plain varint, so small values take one byte and a
		/// mask with high bits set takes up to five.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "object_type_flags", DataFormat = DataFormat.TwosComplement)]
		public uint object_type_flags
		{
			get
			{
				return _object_type_flags ?? 0u;
			}
			set
			{
				_object_type_flags = value;
				OnPropertyChanged("object_type_flags");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool object_type_flagsSpecified
		{
			get
			{
				return _object_type_flags != null;
			}
			set
			{
				if (value == (_object_type_flags == null))
				{
					_object_type_flags = (value ? new uint?(object_type_flags) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializeobject_type_flags()
		{
			return object_type_flagsSpecified;
		}

		private void Resetobject_type_flags()
		{
			object_type_flagsSpecified = false;
		}

		[ProtoMember(5, IsRequired = false, Name = "activity_type", DataFormat = DataFormat.TwosComplement)]
		public uint activity_type
		{
			get
			{
				return _activity_type ?? 0u;
			}
			set
			{
				_activity_type = value;
				OnPropertyChanged("activity_type");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool activity_typeSpecified
		{
			get
			{
				return _activity_type != null;
			}
			set
			{
				if (value == (_activity_type == null))
				{
					_activity_type = (value ? new uint?(activity_type) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializeactivity_type()
		{
			return activity_typeSpecified;
		}

		private void Resetactivity_type()
		{
			activity_typeSpecified = false;
		}

		[ProtoMember(6, IsRequired = false, Name = "detection_time", DataFormat = DataFormat.TwosComplement)]
		public uint detection_time
		{
			get
			{
				return _detection_time ?? 0u;
			}
			set
			{
				_detection_time = value;
				OnPropertyChanged("detection_time");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool detection_timeSpecified
		{
			get
			{
				return _detection_time != null;
			}
			set
			{
				if (value == (_detection_time == null))
				{
					_detection_time = (value ? new uint?(detection_time) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializedetection_time()
		{
			return detection_timeSpecified;
		}

		private void Resetdetection_time()
		{
			detection_timeSpecified = false;
		}

		[ProtoMember(7, IsRequired = false, Name = "blocked_time", DataFormat = DataFormat.TwosComplement)]
		public uint blocked_time
		{
			get
			{
				return _blocked_time ?? 0u;
			}
			set
			{
				_blocked_time = value;
				OnPropertyChanged("blocked_time");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool blocked_timeSpecified
		{
			get
			{
				return _blocked_time != null;
			}
			set
			{
				if (value == (_blocked_time == null))
				{
					_blocked_time = (value ? new uint?(blocked_time) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializeblocked_time()
		{
			return blocked_timeSpecified;
		}

		private void Resetblocked_time()
		{
			blocked_timeSpecified = false;
		}

		[ProtoMember(8, IsRequired = false, Name = "limit", DataFormat = DataFormat.TwosComplement)]
		public uint limit
		{
			get
			{
				return _limit ?? 0u;
			}
			set
			{
				_limit = value;
				OnPropertyChanged("limit");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool limitSpecified
		{
			get
			{
				return _limit != null;
			}
			set
			{
				if (value == (_limit == null))
				{
					_limit = (value ? new uint?(limit) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializelimit()
		{
			return limitSpecified;
		}

		private void Resetlimit()
		{
			limitSpecified = false;
		}

		[ProtoMember(9, IsRequired = false, Name = "sensor_id", DataFormat = DataFormat.TwosComplement)]
		public uint sensor_id
		{
			get
			{
				return _sensor_id ?? 0u;
			}
			set
			{
				_sensor_id = value;
				OnPropertyChanged("sensor_id");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool sensor_idSpecified
		{
			get
			{
				return _sensor_id != null;
			}
			set
			{
				if (value == (_sensor_id == null))
				{
					_sensor_id = (value ? new uint?(sensor_id) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializesensor_id()
		{
			return sensor_idSpecified;
		}

		private void Resetsensor_id()
		{
			sensor_idSpecified = false;
		}

		[ProtoMember(10, IsRequired = false, Name = "sensitivity", DataFormat = DataFormat.TwosComplement)]
		public uint sensitivity
		{
			get
			{
				return _sensitivity ?? 0u;
			}
			set
			{
				_sensitivity = value;
				OnPropertyChanged("sensitivity");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool sensitivitySpecified
		{
			get
			{
				return _sensitivity != null;
			}
			set
			{
				if (value == (_sensitivity == null))
				{
					_sensitivity = (value ? new uint?(sensitivity) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializesensitivity()
		{
			return sensitivitySpecified;
		}

		private void Resetsensitivity()
		{
			sensitivitySpecified = false;
		}

		[ProtoMember(11, IsRequired = false, Name = "timeout", DataFormat = DataFormat.TwosComplement)]
		public uint timeout
		{
			get
			{
				return _timeout ?? 0u;
			}
			set
			{
				_timeout = value;
				OnPropertyChanged("timeout");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool timeoutSpecified
		{
			get
			{
				return _timeout != null;
			}
			set
			{
				if (value == (_timeout == null))
				{
					_timeout = (value ? new uint?(timeout) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializetimeout()
		{
			return timeoutSpecified;
		}

		private void Resettimeout()
		{
			timeoutSpecified = false;
		}

		[ProtoMember(12, IsRequired = false, Name = "message", DataFormat = DataFormat.Default)]
		public string message
		{
			get
			{
				return _message ?? "";
			}
			set
			{
				_message = value;
				OnPropertyChanged("message");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool messageSpecified
		{
			get
			{
				return _message != null;
			}
			set
			{
				if (value == (_message == null))
				{
					_message = (value ? message : null);
				}
			}
		}

		private bool ShouldSerializemessage()
		{
			return messageSpecified;
		}

		private void Resetmessage()
		{
			messageSpecified = false;
		}

		[ProtoMember(13, IsRequired = false, Name = "group_id", DataFormat = DataFormat.TwosComplement)]
		public uint group_id
		{
			get
			{
				return _group_id ?? 0u;
			}
			set
			{
				_group_id = value;
				OnPropertyChanged("group_id");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool group_idSpecified
		{
			get
			{
				return _group_id != null;
			}
			set
			{
				if (value == (_group_id == null))
				{
					_group_id = (value ? new uint?(group_id) : ((uint?)null));
				}
			}
		}

		private bool ShouldSerializegroup_id()
		{
			return group_idSpecified;
		}

		private void Resetgroup_id()
		{
			group_idSpecified = false;
		}

		/// <summary>
		/// The only 64-bit member; as a plain varint, a mask with its top bits set takes up to ten
		/// bytes.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name = "object_subtype_flags", DataFormat = DataFormat.TwosComplement)]
		public ulong object_subtype_flags
		{
			get
			{
				// The literal 0 converts to ulong here, so an absent mask reads as 0.
				return _object_subtype_flags ?? 0;
			}
			set
			{
				_object_subtype_flags = value;
				OnPropertyChanged("object_subtype_flags");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool object_subtype_flagsSpecified
		{
			get
			{
				return _object_subtype_flags != null;
			}
			set
			{
				if (value == (_object_subtype_flags == null))
				{
					_object_subtype_flags = (value ? new ulong?(object_subtype_flags) : ((ulong?)null));
				}
			}
		}

		private bool ShouldSerializeobject_subtype_flags()
		{
			return object_subtype_flagsSpecified;
		}

		private void Resetobject_subtype_flags()
		{
			object_subtype_flagsSpecified = false;
		}

		/// <summary>
		/// FixedSize writes the float as four bytes whatever its value, matching protobuf's fixed
		/// 32-bit float encoding.
		/// </summary>
		[ProtoMember(15, IsRequired = false, Name = "distance", DataFormat = DataFormat.FixedSize)]
		public float distance
		{
			get
			{
				// Absent reads as 0f, which callers cannot tell from a configured zero without
				// distanceSpecified.
				return _distance ?? 0f;
			}
			set
			{
				_distance = value;
				OnPropertyChanged("distance");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool distanceSpecified
		{
			get
			{
				return _distance != null;
			}
			set
			{
				if (value == (_distance == null))
				{
					_distance = (value ? new float?(distance) : ((float?)null));
				}
			}
		}

		private bool ShouldSerializedistance()
		{
			return distanceSpecified;
		}

		private void Resetdistance()
		{
			distanceSpecified = false;
		}

		[ProtoMember(16, IsRequired = false, Name = "elevated_temperature_threshold", DataFormat = DataFormat.FixedSize)]
		public float elevated_temperature_threshold
		{
			get
			{
				return _elevated_temperature_threshold ?? 0f;
			}
			set
			{
				_elevated_temperature_threshold = value;
				OnPropertyChanged("elevated_temperature_threshold");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool elevated_temperature_thresholdSpecified
		{
			get
			{
				return _elevated_temperature_threshold != null;
			}
			set
			{
				if (value == (_elevated_temperature_threshold == null))
				{
					_elevated_temperature_threshold = (value ? new float?(elevated_temperature_threshold) : ((float?)null));
				}
			}
		}

		private bool ShouldSerializeelevated_temperature_threshold()
		{
			return elevated_temperature_thresholdSpecified;
		}

		private void Resetelevated_temperature_threshold()
		{
			elevated_temperature_thresholdSpecified = false;
		}

		/// <summary>
		/// Nothing in this class relates this value to elevated_temperature_threshold; the two are
		/// stored and serialized independently.
		/// </summary>
		[ProtoMember(17, IsRequired = false, Name = "lower_temperature_threshold", DataFormat = DataFormat.FixedSize)]
		public float lower_temperature_threshold
		{
			get
			{
				return _lower_temperature_threshold ?? 0f;
			}
			set
			{
				_lower_temperature_threshold = value;
				OnPropertyChanged("lower_temperature_threshold");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool lower_temperature_thresholdSpecified
		{
			get
			{
				return _lower_temperature_threshold != null;
			}
			set
			{
				if (value == (_lower_temperature_threshold == null))
				{
					_lower_temperature_threshold = (value ? new float?(lower_temperature_threshold) : ((float?)null));
				}
			}
		}

		private bool ShouldSerializelower_temperature_threshold()
		{
			return lower_temperature_thresholdSpecified;
		}

		private void Resetlower_temperature_threshold()
		{
			lower_temperature_thresholdSpecified = false;
		}

		/// <summary>
		/// Tag 18 is the highest number in use here; a new member needs a number not taken by any
		/// member of this class.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name = "is_excluded_from_config", DataFormat = DataFormat.Default)]
		public bool is_excluded_from_config
		{
			get
			{
				return _is_excluded_from_config ?? false;
			}
			set
			{
				_is_excluded_from_config = value;
				OnPropertyChanged("is_excluded_from_config");
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool is_excluded_from_configSpecified
		{
			get
			{
				return _is_excluded_from_config.HasValue;
			}
			set
			{
				// Same presence toggle as enabledSpecified: switching on an absent value stores
				// false as present, and switching off clears it to null.
				if (value == !_is_excluded_from_config.HasValue)
				{
					_is_excluded_from_config = (value ? new bool?(is_excluded_from_config) : ((bool?)null));
				}
			}
		}

		private bool ShouldSerializeis_excluded_from_config()
		{
			return is_excluded_from_configSpecified;
		}

		private void Resetis_excluded_from_config()
		{
			is_excluded_from_configSpecified = false;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the null check skips the call, so setters also work on an object
			// nobody observes.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Implemented explicitly, so it is reachable only through IExtensible, which is how
		/// protobuf-net asks for the extension storage.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The ref parameter lets the helper assign a newly created extension into
			// extensionObject on first use. With createIfMissing false and nothing stored, it
			// returns null instead of allocating.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
