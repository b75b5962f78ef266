/*
 * Holds a protobuf-net event message with a fixed set of numbered optional fields, a repeated list
 * of nested DeviceIdName entries, and change notification from each setter. Each scalar field sits
 * in a nullable or reference backing field where null means absent. Its getter hides that by
 * returning a type default, while the matching Specified property exposes it. The private
 * ShouldSerialize/Reset pair lets protobuf-net and ComponentModel read and clear that presence.
 * Message-typed fields have no Specified pair and count as absent when null, and wire fields with
 * undeclared tags are kept in an extension object so decoding and re-encoding does not drop them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The binary wire format identifies members only by the ProtoMember tag numbers below, so
  /// changing or reusing a tag breaks exchange with peers that use the earlier numbering, while
  /// renaming a C# property does not.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"EventUserExport")]
  [global::System.Serializable]
  public class EventUserExport : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public EventUserExport() {}
    
    /// <summary>
    /// Null means tag 1 was never assigned or was missing on the wire, which keeps an explicit 0
    /// distinct from absent.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes the value as a 4-byte fixed32 rather than a varint, so every present
    /// user_id costs the same 4 bytes plus its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Any assignment, including 0, makes the field present and raises PropertyChanged even if
      // the value is unchanged; for example user_id = 0 turns user_idSpecified true and tag 1 is
      // then written.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
      /// <summary>
      /// The setter acts only when the requested state differs from the current one. True on an
      /// absent field stores the getter's 0 straight into the field without raising
      /// PropertyChanged, and false clears the field to null.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_idSpecified
      {
        get { return _user_id != null; }
        set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net calls ShouldSerialize&lt;member&gt; to decide whether to write a member, so
      /// an absent field is left out of the output; Reset&lt;member&gt; is the ComponentModel reset
      /// hook and makes the field absent.
      /// </summary>
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Absent and empty both read as "", so user_nameSpecified is the only way to tell them
      // apart; assigning null through the setter makes the field absent again but still raises
      // PropertyChanged.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified
      {
        get { return _user_name != null; }
        set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
      }
      private bool ShouldSerializeuser_name() => user_nameSpecified;
      private void Resetuser_name() => user_nameSpecified = false;

    private global::Pb.Legacy.Eagle.Uuid _client_id;
    /// <summary>
    /// Message-typed member with no Specified pair: presence is just a non-null reference, and
    /// DefaultValue(null) marks null as the value to skip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool client_nameSpecified
      {
        get { return _client_name != null; }
        set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
      }
      private bool ShouldSerializeclient_name() => client_nameSpecified;
      private void Resetclient_name() => client_nameSpecified = false;

    /// <summary>
    /// Repeated tag 5 has no setter and its list is created once per instance, so callers add to or
    /// clear this list in place; decoding appends each DeviceIdName in wire order, an empty list
    /// writes nothing, and list changes raise no PropertyChanged.
    /// </summary>
    private readonly List<global::Pb.CmnSys.Events.EventUserExport.DeviceIdName> _exported_devices = new List<global::Pb.CmnSys.Events.EventUserExport.DeviceIdName>();
    [global::ProtoBuf.ProtoMember(5, Name=@"exported_devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::Pb.CmnSys.Events.EventUserExport.DeviceIdName> exported_devices { get { return _exported_devices; } }

    private bool? _export_live;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"export_live", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool export_live
    {
      // Absent reads as false, the same as an explicit false, and only export_liveSpecified
      // separates the two.
      get { return _export_live ?? default(bool); }
      set { _export_live = value; OnPropertyChanged("export_live"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool export_liveSpecified
      {
        get { return _export_live != null; }
        set { if (value == (_export_live == null)) _export_live = value ? this.export_live : (bool?)null; }
      }
      private bool ShouldSerializeexport_live() => export_liveSpecified;
      private void Resetexport_live() => export_liveSpecified = false;

    private long? _export_start;
    /// <summary>
    /// export_start and export_end are each written as fixed 8-byte values; no code here relates
    /// one to the other, so any pair of values is stored and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"export_start", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long export_start
    {
      get { return _export_start ?? default(long); }
      set { _export_start = value; OnPropertyChanged("export_start"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool export_startSpecified
      {
        get { return _export_start != null; }
        set { if (value == (_export_start == null)) _export_start = value ? this.export_start : (long?)null; }
      }
      private bool ShouldSerializeexport_start() => export_startSpecified;
      private void Resetexport_start() => export_startSpecified = false;

    private long? _export_end;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"export_end", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long export_end
    {
      get { return _export_end ?? default(long); }
      set { _export_end = value; OnPropertyChanged("export_end"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool export_endSpecified
      {
        get { return _export_end != null; }
        set { if (value == (_export_end == null)) _export_end = value ? this.export_end : (long?)null; }
      }
      private bool ShouldSerializeexport_end() => export_endSpecified;
      private void Resetexport_end() => export_endSpecified = false;

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // The stored array is returned as is, so writing into its elements changes this message
      // without an event; an absent field reads as null, not as an empty array.
      get { return _user_uuid ?? default(byte[]); }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_uuidSpecified
      {
        get { return _user_uuid != null; }
        // Setting false clears the array to null, which drops tag 9 from the output.
        set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
      }
      private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
      private void Resetuser_uuid() => user_uuidSpecified = false;

    private byte[] _job_uuid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"job_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] job_uuid
    {
      // Same handling as user_uuid under tag 10: the stored array itself is returned, or null when
      // absent.
      get { return _job_uuid ?? default(byte[]); }
      set { _job_uuid = value; OnPropertyChanged("job_uuid"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool job_uuidSpecified
      {
        get { return _job_uuid != null; }
        set { if (value == (_job_uuid == null)) _job_uuid = value ? this.job_uuid : default(byte[]); }
      }
      private bool ShouldSerializejob_uuid() => job_uuidSpecified;
      private void Resetjob_uuid() => job_uuidSpecified = false;

    private global::Pb.Net.AddrIp _client_ip;
    /// <summary>
    /// Like client_id, this message-typed member is absent when null and has no Specified pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare so they are written back on re-encode;
    /// it stays null until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Each setter passes its property name as a literal string, so renaming a property means
    /// updating that string or listeners keyed on the name stop matching.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference; it
    /// creates the store lazily in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      /// <summary>
      /// Element type of exported_devices, with tags 1 to 3 numbered apart from the outer message.
      /// Its own PropertyChanged event and extension store mean a change inside an element is not
      /// reported by the enclosing EventUserExport.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"DeviceIdName")]
      [global::System.Serializable]
      public class DeviceIdName : global::ProtoBuf.IExtensible, INotifyPropertyChanged
      {
        public DeviceIdName() {}
        
        private string _device_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
          // Absent reads as "", so device_idSpecified is needed to tell a missing id from an empty
          // one.
          get { return _device_id ?? ""; }
          set { _device_id = value; OnPropertyChanged("device_id"); }
        }
          [global::System.Xml.Serialization.XmlIgnore]
          [global::System.ComponentModel.Browsable(false)]
          public bool device_idSpecified
          {
            get { return _device_id != null; }
            // True on an absent device_id stores "" without an event; false clears it to null so
            // tag 1 is omitted.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
          }
          private bool ShouldSerializedevice_id() => device_idSpecified;
          private void Resetdevice_id() => device_idSpecified = false;

        private string _device_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
          get { return _device_name ?? ""; }
          set { _device_name = value; OnPropertyChanged("device_name"); }
        }
          [global::System.Xml.Serialization.XmlIgnore]
          [global::System.ComponentModel.Browsable(false)]
          public bool device_nameSpecified
          {
            get { return _device_name != null; }
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
          }
          private bool ShouldSerializedevice_name() => device_nameSpecified;
          private void Resetdevice_name() => device_nameSpecified = false;

        private global::Pb.CmnSys.Gid _device_gid;
        /// <summary>
        /// Message-typed member with no Specified pair; null means absent and is skipped when
        /// writing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid device_gid
        {
          get { return _device_gid; }
          set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
      
  }
  
}
