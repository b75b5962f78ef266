/*
 * Declares the protobuf-net messages of an analytics service. Seven requests address a device by a
 * Gid message in required field 1, and PauseReq and TeachApplyReq add a flag or a string to it.
 * The motion, tampering, event, unusual-activity and classified-object-anomaly notifications
 * instead name the device by a string device_id and add times, ids and, in two of them, repeated
 * lists of media messages. GeneralRsp holds one required integer. Required fields are written even
 * at their default value, optional ones only when set, and each class raises PropertyChanged from
 * its scalar setters and keeps an extension object for unrecognised fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Xml.Serialization;
using ProtoBuf;
using Pb;
namespace Pb.Rpc.Server.SvcAnalytics
{
  /// <summary>
  /// Pairs the device Gid with a pause flag; both members are marked required.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"PauseReq")]
  public class PauseReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    /// <summary>
    /// Gid is a nested message, written length-delimited under field 1; the other Gid-addressed
    /// requests in this file use the same layout.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      // protobuf-net assigns through this setter while reading, so PropertyChanged fires during
      // deserialization as well as on edits made in code.
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }

    private bool _pause;
    /// <summary>
    /// Because the flag is required, false is still written: the tag byte 0x10 (field 2, varint)
    /// followed by 0x00, so the receiver sees an explicit false rather than a missing field.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"pause", DataFormat = DataFormat.Default)]
    public bool pause
    {
      get { return _pause; }
      set { _pause = value;
        this.OnPropertyChanged(@"pause");
      }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so writing the object out again
    /// keeps them.
    /// </summary>
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Applies teach data to one device; the payload is a string where PauseReq has a flag.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TeachApplyReq")]
  public class TeachApplyReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }

    private string _teach_data;
    /// <summary>
    /// A required string is written as UTF-8 with a length prefix; an empty string is still present
    /// and is written as a zero-length field.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"teach_data", DataFormat = DataFormat.Default)]
    public string teach_data
    {
      get { return _teach_data; }
      set { _teach_data = value;
        this.OnPropertyChanged(@"teach_data");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// TeachRestoreReq, SelfLearningResetReq, UnusualMotionLearningResetReq,
  /// UnusualActivityLearningResetReq and NotifyAnalyticsEntityCreatedReq share one shape, a single
  /// required device_gid in field 1. For the same Gid their wire bytes are identical, so the
  /// receiver depends on knowing which type to expect.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"TeachRestoreReq")]
  public class TeachRestoreReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same single-Gid shape as TeachRestoreReq.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"SelfLearningResetReq")]
  public class SelfLearningResetReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"UnusualMotionLearningResetReq")]
  public class UnusualMotionLearningResetReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"UnusualActivityLearningResetReq")]
  public class UnusualActivityLearningResetReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same single-Gid shape as TeachRestoreReq, unlike the other Notify messages here, which
  /// use a string device_id.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsEntityCreatedReq")]
  public class NotifyAnalyticsEntityCreatedReq : IExtensible, INotifyPropertyChanged
  {
    
    private Pb.CmnSys.Gid _device_gid;
    [ProtoMember(1, IsRequired = true, Name=@"device_gid", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value;
        this.OnPropertyChanged(@"device_gid");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A motion notification that names the device by its string id rather than a Gid; all three
  /// fields are required.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsMotionReq")]
  public class NotifyAnalyticsMotionReq : IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value;
        this.OnPropertyChanged(@"device_id");
      }
    }

    private long _frame_time;
    /// <summary>
    /// TwosComplement means a plain varint: a non-negative long takes at most 9 bytes, while any
    /// negative value, such as -1, takes 10.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"frame_time", DataFormat = DataFormat.TwosComplement)]
    public long frame_time
    {
      get { return _frame_time; }
      set { _frame_time = value;
        this.OnPropertyChanged(@"frame_time");
      }
    }

    private bool _smart_motion_active;
    /// <summary>
    /// Because the flag is required, an inactive state is still sent explicitly as field 3 with
    /// value 0.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"smart_motion_active", DataFormat = DataFormat.Default)]
    public bool smart_motion_active
    {
      get { return _smart_motion_active; }
      set { _smart_motion_active = value;
        this.OnPropertyChanged(@"smart_motion_active");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Its only field is the device id string.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsTamperingReq")]
  public class NotifyAnalyticsTamperingReq : IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value;
        this.OnPropertyChanged(@"device_id");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds four required scalars, two optional ints with presence tracking, and a repeated list of
  /// classified objects.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsEventReq")]
  public class NotifyAnalyticsEventReq : IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value;
        this.OnPropertyChanged(@"device_id");
      }
    }

    private int _event_id;
    /// <summary>
    /// Required plain varint: a value from 0 to 127 takes one byte, and any negative event_id takes
    /// 10.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"event_id", DataFormat = DataFormat.TwosComplement)]
    public int event_id
    {
      get { return _event_id; }
      set { _event_id = value;
        this.OnPropertyChanged(@"event_id");
      }
    }

    private long _event_time;
    [ProtoMember(3, IsRequired = true, Name=@"event_time", DataFormat = DataFormat.TwosComplement)]
    public long event_time
    {
      get { return _event_time; }
      set { _event_time = value;
        this.OnPropertyChanged(@"event_time");
      }
    }

    private string _event_name;
    [ProtoMember(4, IsRequired = true, Name=@"event_name", DataFormat = DataFormat.Default)]
    public string event_name
    {
      get { return _event_name; }
      set { _event_name = value;
        this.OnPropertyChanged(@"event_name");
      }
    }

    /// <summary>
    /// The nullable backing field keeps presence apart from the value; null means field 5 was never
    /// set and was not read.
    /// </summary>
    private int? _event_type;
    [ProtoMember(5, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
    public int event_type
    {
      // An unset field reads as 0, so the value alone does not show presence. A fresh instance
      // reads 0 with event_typeSpecified false and field 5 is not written; after event_type = 0 it
      // still reads 0, but event_typeSpecified is true and field 5 is written.
      get { return _event_type?? default(int); }
      set { _event_type = value; OnPropertyChanged(@"event_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_typeSpecified
    {
      get { return _event_type != null; }
      // Setting true while unset stores the getter's value, 0. Setting false clears the field to
      // null, and setting the state it already has changes nothing. The field is assigned
      // directly, so no PropertyChanged is raised.
      set { if (value == (_event_type== null)) _event_type = value ? this.event_type : (int?)null; }
    }
    /// <summary>
    /// protobuf-net and the component model find these private methods by name through reflection;
    /// they stay linked to the property only while the names match.
    /// </summary>
    private bool ShouldSerializeevent_type() { return event_typeSpecified; }
    private void Resetevent_type() { event_typeSpecified = false; }


    private int? _object_type_deprecated;
    /// <summary>
    /// Follows the same optional-int pattern as event_type, on field 6. Using it from C# draws a
    /// compiler warning from [Obsolete], while serialization still handles field 6.
    /// </summary>
    [System.Obsolete]
    [ProtoMember(6, IsRequired = false, Name=@"object_type_deprecated", DataFormat = DataFormat.TwosComplement)]
    public int object_type_deprecated
    {
      get { return _object_type_deprecated?? default(int); }
      set { _object_type_deprecated = value; OnPropertyChanged(@"object_type_deprecated"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_type_deprecatedSpecified
    {
      get { return _object_type_deprecated != null; }
      set { if (value == (_object_type_deprecated== null)) _object_type_deprecated = value ? this.object_type_deprecated : (int?)null; }
    }
    private bool ShouldSerializeobject_type_deprecated() { return object_type_deprecatedSpecified; }
    private void Resetobject_type_deprecated() { object_type_deprecatedSpecified = false; }

    /// <summary>
    /// The list is readonly and getter-only, so it lives as long as the message. protobuf-net
    /// appends the items it reads from field 7, so deserializing into an object that already holds
    /// items adds to them.
    /// </summary>
    private readonly List<Pb.Media.ClassifiedObject> _classified_objects = new List<Pb.Media.ClassifiedObject>();
    /// <summary>
    /// A repeated message field: each element is written as its own field-7 entry, and an empty
    /// list writes nothing. Adding or removing items raises no PropertyChanged.
    /// </summary>
    [ProtoMember(7, Name=@"classified_objects", DataFormat = DataFormat.Default)]
    public List<Pb.Media.ClassifiedObject> classified_objects
    {
      get { return _classified_objects; }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsUnusualActivityReq")]
  public class NotifyAnalyticsUnusualActivityReq : IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value;
        this.OnPropertyChanged(@"device_id");
      }
    }

    /// <summary>
    /// A repeated field 2 handled like classified_objects: items are appended on read, and each
    /// element is written as its own entry.
    /// </summary>
    private readonly List<Pb.Media.AnomalyProfile> _anomaly_profiles = new List<Pb.Media.AnomalyProfile>();
    [ProtoMember(2, Name=@"anomaly_profiles", DataFormat = DataFormat.Default)]
    public List<Pb.Media.AnomalyProfile> anomaly_profiles
    {
      get { return _anomaly_profiles; }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoContract(Name=@"NotifyAnalyticsClassifiedObjectAnomalyReq")]
  public class NotifyAnalyticsClassifiedObjectAnomalyReq : IExtensible, INotifyPropertyChanged
  {
    
    private string _device_id;
    [ProtoMember(1, IsRequired = true, Name=@"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      get { return _device_id; }
      set { _device_id = value;
        this.OnPropertyChanged(@"device_id");
      }
    }

    private int _event_id;
    /// <summary>
    /// Fields 1 to 3 match NotifyAnalyticsEventReq in number and type, so those three read the same
    /// from either message.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"event_id", DataFormat = DataFormat.TwosComplement)]
    public int event_id
    {
      get { return _event_id; }
      set { _event_id = value;
        this.OnPropertyChanged(@"event_id");
      }
    }

    private long _event_time;
    [ProtoMember(3, IsRequired = true, Name=@"event_time", DataFormat = DataFormat.TwosComplement)]
    public long event_time
    {
      get { return _event_time; }
      set { _event_time = value;
        this.OnPropertyChanged(@"event_time");
      }
    }

    private uint _anomaly_type;
    /// <summary>
    /// An unsigned 32-bit varint: any value fits in at most 5 bytes, and 4294967295 takes exactly
    /// 5.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"anomaly_type", DataFormat = DataFormat.TwosComplement)]
    public uint anomaly_type
    {
      get { return _anomaly_type; }
      set { _anomaly_type = value;
        this.OnPropertyChanged(@"anomaly_type");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The only response message declared in this file; it holds one required integer.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"GeneralRsp")]
  public class GeneralRsp : IExtensible, INotifyPropertyChanged
  {
    
    private int _error;
    /// <summary>
    /// Because it is required, error is written even when 0, as the bytes 0x08 0x00 (field 1,
    /// varint); a negative value takes 10 bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"error", DataFormat = DataFormat.TwosComplement)]
    public int error
    {
      get { return _error; }
      set { _error = value;
        this.OnPropertyChanged(@"error");
      }
    }
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// With createIfMissing true, Extensible creates the holder and stores it in extensionObject
    /// through the ref argument; with false it leaves the field as it is.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
