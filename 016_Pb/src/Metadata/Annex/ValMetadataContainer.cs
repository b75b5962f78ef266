/*
 * Declares protobuf-net message classes for a tree of metadata. ValMetadataContainer is the root
 * and holds a Header, a CommonContainer, parameter and diagnostics objects, and lists of per-topic
 * containers. CommonContainer recurs inside the detection, anomaly and diagnostics containers.
 * Optional scalars live in nullable fields, so a value never set stays distinct from 0 or false.
 * Paired XSpecified properties and ShouldSerializeX/ResetX methods, found by name through
 * reflection, expose that state. Value setters raise PropertyChanged, list properties have no
 * setter, and each class keeps an extension object for wire fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
  /// <summary>
  /// Root message of the tree. On the wire, header is field 1, common_container is field 3,
  /// diagnostics is field 4 and length_of_data_bytes is field 12. Field numbers, not declaration
  /// order, identify each member, so moving a property in the source does not change the encoding.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ValMetadataContainer")]
  [Serializable]
  public class ValMetadataContainer : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The constructor does nothing itself. The list fields come from their initializers, reference
    /// members start null and nullable scalars start unset.
    /// </summary>
    public ValMetadataContainer() {}
    private CommonContainer _common_container;
    /// <summary>
    /// The collection fields are readonly and built at construction, so every list property here is
    /// non-null. Anything that fills them must add to the existing instance, because there is no
    /// way to replace it.
    /// </summary>
    private readonly List<DetectionBoxContainer> _detection_box_containers = new List<DetectionBoxContainer>();
    private readonly List<AnomalyContainer> _anomaly_containers = new List<AnomalyContainer>();
    private readonly List<TamperContainer> _tamper_containers = new List<TamperContainer>();
    private readonly List<ObjectProfile> _object_profile_collection = new List<ObjectProfile>();
    private readonly List<DiagnosticsContainer> _diagnostics_containers = new List<DiagnosticsContainer>();
    private readonly List<AnomalousPeriod> _anomalous_periods = new List<AnomalousPeriod>();
    /// <summary>
    /// Null means the length was never set or was reset, which differs from an explicit 0. The
    /// public property hides this difference; length_of_data_bytesSpecified exposes it.
    /// </summary>
    private uint? _length_of_data_bytes;
    private Header _header;
    private AnalyticsParameters _analytics_parameters;
    private SceneDescription _scene_description;
    private Diagnostics _diagnostics;
    private FrameDropped _frame_dropped;

    /// <summary>
    /// Field 3 is an embedded message. Null means absent, and DefaultValue(null) declares null as
    /// the default to designers and serializers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_container", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public CommonContainer common_container
    {
      get { return _common_container; }
      // The setter assigns and raises PropertyChanged on every call, even when the same reference
      // is passed again, so subscribers must tolerate repeated notifications.
      set
      {
        _common_container = value;
        OnPropertyChanged("common_container");
      }
    }
    /// <summary>
    /// This list has only a getter: the same list object lives as long as the container. Call Clear
    /// or Add on it rather than assigning a new one.
    /// </summary>
    public List<DetectionBoxContainer> detection_box_containers
    {
      get { return _detection_box_containers; }
    }

    public List<AnomalyContainer> anomaly_containers
    {
      get { return _anomaly_containers; }
    }

    public List<TamperContainer> tamper_containers
    {
      get { return _tamper_containers; }
    }

    public List<ObjectProfile> object_profile_collection
    {
      get { return _object_profile_collection; }
    }

    public List<DiagnosticsContainer> diagnostics_containers
    {
      get { return _diagnostics_containers; }
    }

    public List<AnomalousPeriod> anomalous_periods
    {
      get { return _anomalous_periods; }
    }

    /// <summary>
    /// Field 12 is encoded as a plain varint (TwosComplement, no zigzag). Small lengths therefore
    /// take fewer bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"length_of_data_bytes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint length_of_data_bytes
    {
      // Returns 0 when unset, so reading this property alone cannot tell a missing length from a
      // stored 0.
      get { return _length_of_data_bytes ?? default(uint); }
      set
      {
        // Storing any value, 0 included, makes the field specified, so it will be written out.
        _length_of_data_bytes = value;
        OnPropertyChanged("length_of_data_bytes");
      }
    }
    /// <summary>
    /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
    /// grids. Only the value property appears there.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public bool length_of_data_bytesSpecified
    {
      get { return _length_of_data_bytes != null; }
      set
      {
        // Acts only when the request changes presence. Setting true on an unset field stores the
        // current getter value, which is 0; setting false on a set field clears it to null. For
        // example, with 7 stored, setting true keeps 7 and setting false drops it. This setter
        // raises no PropertyChanged.
        if (value == (_length_of_data_bytes == null))
          _length_of_data_bytes = value ? (uint?)length_of_data_bytes : null;
      }
    }

    /// <summary>
    /// Serializers look up ShouldSerializeX by name. When it returns false, the length is left out
    /// of the output.
    /// </summary>
    private bool ShouldSerializelength_of_data_bytes() => length_of_data_bytesSpecified;

    /// <summary>
    /// The ResetX hook returns the field to the unset state rather than storing 0, so after a reset
    /// ShouldSerializelength_of_data_bytes returns false.
    /// </summary>
    private void Resetlength_of_data_bytes() => length_of_data_bytesSpecified = false;
    /// <summary>
    /// Field 1 of the root. Its setter notifies under the literal name "header".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Header header
    {
      get { return _header; }
      set
      {
        _header = value;
        OnPropertyChanged("header");
      }
    }

    [DefaultValue(null)]
    public AnalyticsParameters analytics_parameters
    {
      get { return _analytics_parameters; }
      set
      {
        _analytics_parameters = value;
        OnPropertyChanged("analytics_parameters");
      }
    }

    [DefaultValue(null)]
    public SceneDescription scene_description
    {
      get { return _scene_description; }
      set
      {
        _scene_description = value;
        OnPropertyChanged("scene_description");
      }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Diagnostics diagnostics
    {
      get { return _diagnostics; }
      set
      {
        _diagnostics = value;
        OnPropertyChanged("diagnostics");
      }
    }

    [DefaultValue(null)]
    public FrameDropped frame_dropped
    {
      get { return _frame_dropped; }
      set
      {
        _frame_dropped = value;
        OnPropertyChanged("frame_dropped");
      }
    }

    /// <summary>
    /// Value setters raise this event with the property name as a string literal, so renaming a
    /// property also needs that string changed to match.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Invokes handlers synchronously on the calling thread and does nothing when no one has
    /// subscribed. Because the method is virtual, a subclass can intercept or extend every
    /// notification.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Holds data protobuf-net reads under field numbers this class does not declare, so that data
    /// can be written back out. It stays null until first needed.
    /// </summary>
    private IExtension extensionObject;
        /// <summary>
        /// The ref lets the shared helper allocate the store and keep it in this instance's field.
        /// Passing createIfMissing false never allocates.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    /// <summary>
    /// Block embedded at field 3 in four containers: the root, the detection container, the anomaly
    /// container and the diagnostics container. Within this message, header is field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CommonContainer")]
    [Serializable]
    public class CommonContainer : IExtensible, INotifyPropertyChanged
    {
        public CommonContainer() {}
        private Header _header;
        private AnalyticsParameters _analytics_parameters;
        private OperatingParameters _operating_parameters;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Header header
        {
            get { return _header; }
            set
            {
                // Replacing header swaps the whole object; changes made later inside the old or
                // new Header do not raise this container's PropertyChanged.
                _header = value;
                OnPropertyChanged("header");
            }
        }

        [DefaultValue(null)]
        public AnalyticsParameters analytics_parameters
        {
            get { return _analytics_parameters; }
            set
            {
                _analytics_parameters = value;
                OnPropertyChanged("analytics_parameters");
            }
        }

        [DefaultValue(null)]
        public OperatingParameters operating_parameters
        {
            get { return _operating_parameters; }
            set
            {
                _operating_parameters = value;
                OnPropertyChanged("operating_parameters");
            }
        }

        /// <summary>
        /// Each class declares its own event, so a subscriber to a parent container hears nothing
        /// when a nested message such as this one changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three optional varint fields: version (1), time_stamp_ms (2) and frame_number (3). Each uses
    /// a nullable backing field plus a Specified flag, so an absent value stays distinct from 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Header")]
    [Serializable]
    public class Header : IExtensible, INotifyPropertyChanged
    {
        public Header() {}
        private uint? _version;
        private ulong? _time_stamp_ms;
        private ulong? _frame_number;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            // Returns 0 when no version was set or read, the same as an explicit 0.
            get { return _version ?? default(uint); }
            set
            {
                _version = value;
                OnPropertyChanged("version");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            set
            {
                // Example: on a fresh Header, setting versionSpecified to true stores 0, and
                // ShouldSerializeversion then returns true, so a version of 0 is written. Setting
                // it to false returns the field to null.
                if (value == (_version == null))
                    _version = value ? (uint?)version : null;
            }
        }

        private bool ShouldSerializeversion() => versionSpecified;

        private void Resetversion() => versionSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time_stamp_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong time_stamp_ms
        {
            // A missing timestamp and a stored timestamp of 0 both read as 0 here;
            // time_stamp_msSpecified tells them apart.
            get { return _time_stamp_ms ?? default(ulong); }
            set
            {
                _time_stamp_ms = value;
                OnPropertyChanged("time_stamp_ms");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool time_stamp_msSpecified
        {
            get { return _time_stamp_ms != null; }
            set
            {
                // Same presence rule as versionSpecified: true materialises the current value, 0
                // when unset, and false clears it. Repeating the current state changes nothing.
                if (value == (_time_stamp_ms == null))
                    _time_stamp_ms = value ? (ulong?)time_stamp_ms : null;
            }
        }

        private bool ShouldSerializetime_stamp_ms() => time_stamp_msSpecified;

        private void Resettime_stamp_ms() => time_stamp_msSpecified = false;

        /// <summary>
        /// Field 3 is a 64-bit unsigned varint, so frame counts up to ulong's maximum survive a
        /// round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"frame_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong frame_number
        {
            get { return _frame_number ?? default(ulong); }
            set
            {
                _frame_number = value;
                OnPropertyChanged("frame_number");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool frame_numberSpecified
        {
            get { return _frame_number != null; }
            set
            {
                // Turning the flag on for an unset frame number stores 0; only assigning
                // frame_number stores a real count.
                if (value == (_frame_number == null))
                    _frame_number = value ? (ulong?)frame_number : null;
            }
        }

        private bool ShouldSerializeframe_number() => frame_numberSpecified;

        private void Resetframe_number() => frame_numberSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires with no sender-side check that the value changed, so the same name may be reported
        /// many times.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unknown fields read into this Header are kept here, so re-serialising it does not lose
        /// them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two flags, each held in a bool? so that a flag never set is distinct from one set to false.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FrameDropped")]
    [Serializable]
    public class FrameDropped : IExtensible, INotifyPropertyChanged
    {
        public FrameDropped() {}
        private bool? _is_dropped_by_ralvibex;
        private bool? _is_dropped_by_val;

        [DefaultValue(default(bool))]
        public bool is_dropped_by_ralvibex
        {
            // Unset reads as false. Check is_dropped_by_ralvibexSpecified to know whether false
            // was actually stored.
            get { return _is_dropped_by_ralvibex ?? default(bool); }
            set
            {
                _is_dropped_by_ralvibex = value;
                OnPropertyChanged("is_dropped_by_ralvibex");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_dropped_by_ralvibexSpecified
        {
            get { return _is_dropped_by_ralvibex != null; }
            set
            {
                // Setting true on an unset flag stores false, not true. It only marks the current
                // value, false, as present; assign the flag itself to record true.
                if (value == (_is_dropped_by_ralvibex == null))
                    _is_dropped_by_ralvibex = value ? (bool?)is_dropped_by_ralvibex : null;
            }
        }

        private bool ShouldSerializeis_dropped_by_ralvibex() => is_dropped_by_ralvibexSpecified;

        private void Resetis_dropped_by_ralvibex() => is_dropped_by_ralvibexSpecified = false;

        [DefaultValue(default(bool))]
        public bool is_dropped_by_val
        {
            // Same three states as is_dropped_by_ralvibex: absent, explicit false, and true.
            get { return _is_dropped_by_val ?? default(bool); }
            set
            {
                _is_dropped_by_val = value;
                OnPropertyChanged("is_dropped_by_val");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_dropped_by_valSpecified
        {
            get { return _is_dropped_by_val != null; }
            set
            {
                // Setting this flag to true on an unset is_dropped_by_val records false as
                // present; setting it to false forgets any stored value, true included.
                if (value == (_is_dropped_by_val == null))
                    _is_dropped_by_val = value ? (bool?)is_dropped_by_val : null;
            }
        }

        private bool ShouldSerializeis_dropped_by_val() => is_dropped_by_valSpecified;

        private void Resetis_dropped_by_val() => is_dropped_by_valSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// common_container is field 3 of this message. The detection list is created once with the
    /// instance and is never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DetectionBoxContainer")]
    [Serializable]
    public class DetectionBoxContainer : IExtensible, INotifyPropertyChanged
    {
        public DetectionBoxContainer() {}
        private CommonContainer _common_container;
        private readonly List<Object> _object_collection = new List<Object>();
        private ObjectDetectionDiagnostics _object_detection_diagnostics;
        private HumanHeightCalibration _human_height_calibration;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_container", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CommonContainer common_container
        {
            get { return _common_container; }
            set
            {
                _common_container = value;
                OnPropertyChanged("common_container");
            }
        }
        /// <summary>
        /// This list has only a getter, so entries are added or removed in place on the one list
        /// owned by this container.
        /// </summary>
        public List<Object> object_collection
        {
            get { return _object_collection; }
        }

        [DefaultValue(null)]
        public ObjectDetectionDiagnostics object_detection_diagnostics
        {
            get { return _object_detection_diagnostics; }
            set
            {
                // Notifies under "object_detection_diagnostics"; the nested object's own changes
                // are reported only by its own event.
                _object_detection_diagnostics = value;
                OnPropertyChanged("object_detection_diagnostics");
            }
        }

        [DefaultValue(null)]
        public HumanHeightCalibration human_height_calibration
        {
            get { return _human_height_calibration; }
            set
            {
                _human_height_calibration = value;
                OnPropertyChanged("human_height_calibration");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// common_container is field 3 here too. There are two readonly lists and one optional uint,
    /// anomaly_learning_progress, kept in a nullable field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AnomalyContainer")]
    [Serializable]
    public class AnomalyContainer : IExtensible, INotifyPropertyChanged
    {
        public AnomalyContainer() {}
        private CommonContainer _common_container;
        private readonly List<Anomaly> _anomaly_collection = new List<Anomaly>();
        private readonly List<AnomalyProfile> _anomaly_profile_collection = new List<AnomalyProfile>();
        private uint? _anomaly_learning_progress;
        private AnomalyDiagnostics _anomaly_diagnostics;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_container", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CommonContainer common_container
        {
            get { return _common_container; }
            set
            {
                _common_container = value;
                OnPropertyChanged("common_container");
            }
        }
        public List<Anomaly> anomaly_collection
        {
            get { return _anomaly_collection; }
        }

        public List<AnomalyProfile> anomaly_profile_collection
        {
            get { return _anomaly_profile_collection; }
        }

        [DefaultValue(default(uint))]
        public uint anomaly_learning_progress
        {
            // Returns 0 when no progress value was stored, so "no report" and "0" look the same
            // through this property.
            get { return _anomaly_learning_progress ?? default(uint); }
            set
            {
                _anomaly_learning_progress = value;
                OnPropertyChanged("anomaly_learning_progress");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool anomaly_learning_progressSpecified
        {
            get { return _anomaly_learning_progress != null; }
            set
            {
                // Presence changes only when the request differs from the current state: true on
                // unset stores 0, and false on set clears the value.
                if (value == (_anomaly_learning_progress == null))
                    _anomaly_learning_progress = value ? (uint?)anomaly_learning_progress : null;
            }
        }

        private bool ShouldSerializeanomaly_learning_progress() => anomaly_learning_progressSpecified;

        private void Resetanomaly_learning_progress() => anomaly_learning_progressSpecified = false;

        [DefaultValue(null)]
        public AnomalyDiagnostics anomaly_diagnostics
        {
            get { return _anomaly_diagnostics; }
            set
            {
                _anomaly_diagnostics = value;
                OnPropertyChanged("anomaly_diagnostics");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two reference members, tampering and tamper_diagnostics, each null until assigned and each
    /// notifying under its own name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"TamperContainer")]
    [Serializable]
    public class TamperContainer : IExtensible, INotifyPropertyChanged
    {
        public TamperContainer() {}
        private Tampering _tampering;
        private TamperDiagnostics _tamper_diagnostics;

        [DefaultValue(null)]
        public Tampering tampering
        {
            get { return _tampering; }
            set
            {
                _tampering = value;
                OnPropertyChanged("tampering");
            }
        }

        [DefaultValue(null)]
        public TamperDiagnostics tamper_diagnostics
        {
            get { return _tamper_diagnostics; }
            set
            {
                _tamper_diagnostics = value;
                OnPropertyChanged("tamper_diagnostics");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The four members map to fields 3, 4, 5 and 7. Data arriving under any other number goes to
    /// extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DiagnosticsContainer")]
    [Serializable]
    public class DiagnosticsContainer : IExtensible, INotifyPropertyChanged
    {
        public DiagnosticsContainer() {}
        private CommonContainer _common_container;
        private FullSegmentationMask _full_segmentation_mask;
        private PerformanceStatistics _performance_statistics;
        private ValBarcodeTesting _val_barcode_testing;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"common_container", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public CommonContainer common_container
        {
            get { return _common_container; }
            set
            {
                _common_container = value;
                OnPropertyChanged("common_container");
            }
        }
        /// <summary>
        /// Field 4 holds an embedded message. Null leaves it out, and assigning raises
        /// PropertyChanged under "full_segmentation_mask".
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"full_segmentation_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FullSegmentationMask full_segmentation_mask
        {
            get { return _full_segmentation_mask; }
            set
            {
                _full_segmentation_mask = value;
                OnPropertyChanged("full_segmentation_mask");
            }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"performance_statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public PerformanceStatistics performance_statistics
        {
            get { return _performance_statistics; }
            set
            {
                _performance_statistics = value;
                OnPropertyChanged("performance_statistics");
            }
        }
        /// <summary>
        /// Field 7 is an embedded message, and it notifies under "val_barcode_testing".
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"val_barcode_testing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ValBarcodeTesting val_barcode_testing
        {
            get { return _val_barcode_testing; }
            set
            {
                _val_barcode_testing = value;
                OnPropertyChanged("val_barcode_testing");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// analytics_mode (1) and verbosity (2) are written as varints. Fields 3, 5 and 6 are embedded
    /// messages, and coordinate_units_type is field 8.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AnalyticsParameters")]
    [Serializable]
    public class AnalyticsParameters : IExtensible, INotifyPropertyChanged
    {
        public AnalyticsParameters() {}
        private AnalyticsMode _analytics_mode;
        private Verbosity _verbosity;
        private ResolutionParameters _resolution_parameters;
        private AnomalyDetectionParameters _anomaly_detection_parameters;
        private TamperDetectionParameters _tamper_detection_parameters;
        private uint? _coordinate_units_type;
        private DiagnosticsParameters _diagnostics_parameters;
        private bool? _is_recording_diagnostics_requested;

        /// <summary>
        /// Field 1 is encoded with TwosComplement, the plain varint form without zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"analytics_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(null)]
        public AnalyticsMode analytics_mode
        {
            get { return _analytics_mode; }
            set
            {
                _analytics_mode = value;
                OnPropertyChanged("analytics_mode");
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"verbosity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(null)]
        public Verbosity verbosity
        {
            get { return _verbosity; }
            set
            {
                _verbosity = value;
                OnPropertyChanged("verbosity");
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resolution_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ResolutionParameters resolution_parameters
        {
            get { return _resolution_parameters; }
            set
            {
                _resolution_parameters = value;
                OnPropertyChanged("resolution_parameters");
            }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"anomaly_detection_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public AnomalyDetectionParameters anomaly_detection_parameters
        {
            get { return _anomaly_detection_parameters; }
            set
            {
                _anomaly_detection_parameters = value;
                OnPropertyChanged("anomaly_detection_parameters");
            }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tamper_detection_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TamperDetectionParameters tamper_detection_parameters
        {
            get { return _tamper_detection_parameters; }
            set
            {
                _tamper_detection_parameters = value;
                OnPropertyChanged("tamper_detection_parameters");
            }
        }

        /// <summary>
        /// Field 8 is an optional uint kept in a nullable field, so a stored 0 is written and an
        /// unset value is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"coordinate_units_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint coordinate_units_type
        {
            // Returns 0 both when unset and when 0 was stored.
            get { return _coordinate_units_type ?? default(uint); }
            set
            {
                _coordinate_units_type = value;
                OnPropertyChanged("coordinate_units_type");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool coordinate_units_typeSpecified
        {
            get { return _coordinate_units_type != null; }
            set
            {
                // Setting the flag to true on an unset value stores 0. Setting it to false clears
                // the value without raising PropertyChanged.
                if (value == (_coordinate_units_type == null))
                    _coordinate_units_type = value ? (uint?)coordinate_units_type : null;
            }
        }

        private bool ShouldSerializecoordinate_units_type() => coordinate_units_typeSpecified;

        private void Resetcoordinate_units_type() => coordinate_units_typeSpecified = false;

        [DefaultValue(null)]
        public DiagnosticsParameters diagnostics_parameters
        {
            get { return _diagnostics_parameters; }
            set
            {
                _diagnostics_parameters = value;
                OnPropertyChanged("diagnostics_parameters");
            }
        }

        [DefaultValue(default(bool))]
        public bool is_recording_diagnostics_requested
        {
            // Reads false when unset, so coordinate the check with
            // is_recording_diagnostics_requestedSpecified before treating false as a request that
            // was made.
            get { return _is_recording_diagnostics_requested ?? default(bool); }
            set
            {
                _is_recording_diagnostics_requested = value;
                OnPropertyChanged("is_recording_diagnostics_requested");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_recording_diagnostics_requestedSpecified
        {
            get { return _is_recording_diagnostics_requested != null; }
            set
            {
                // Setting true on an unset field stores false as present; setting false drops any
                // stored flag, true included.
                if (value == (_is_recording_diagnostics_requested == null))
                    _is_recording_diagnostics_requested = value ? (bool?)is_recording_diagnostics_requested : null;
            }
        }

        private bool ShouldSerializeis_recording_diagnostics_requested() => is_recording_diagnostics_requestedSpecified;

        /// <summary>
        /// Clears the stored flag to null rather than writing false, so
        /// ShouldSerializeis_recording_diagnostics_requested returns false afterwards.
        /// </summary>
        private void Resetis_recording_diagnostics_requested() => is_recording_diagnostics_requestedSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Starts null and is filled by protobuf-net only when this message meets field numbers it
        /// does not declare.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
