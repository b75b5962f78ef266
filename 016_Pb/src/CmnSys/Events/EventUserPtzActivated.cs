/*
 * Carries a protobuf-net event message recording a user, a client, and two devices. One device is
 * named by the ptz_device fields and the other by the controlling_camera fields, each given both
 * by a string id and a Gid. Each scalar field keeps a nullable or reference backing field where
 * null means absent. Getters return a default instead, and a Specified property with
 * ShouldSerialize/Reset hooks lets protobuf-net leave absent fields out. Message-typed fields are
 * absent when null, each setter raises PropertyChanged, and fields with undeclared tags survive a
 * decode and re-encode in an extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
  [global::ProtoBuf.ProtoContract(Name = @"EventUserPtzActivated")]
  [global::System.Serializable]
  public class EventUserPtzActivated : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public EventUserPtzActivated() {}
    
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes user_id as a 4-byte fixed32 rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Any assignment, even 0 or the current value, marks tag 1 present and raises
      // PropertyChanged.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_idSpecified
      {
        get { return _user_id != null; }
        // Acts only when the requested state differs: true on an absent field stores 0 without an
        // event, false clears to null.
        set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
      }
      /// <summary>
      /// protobuf-net checks ShouldSerialize&lt;member&gt; before writing, so absent members are
      /// omitted; Reset&lt;member&gt; clears presence for ComponentModel.
      /// </summary>
      private bool ShouldSerializeuser_id() => user_idSpecified;
      private void Resetuser_id() => user_idSpecified = false;

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Absent reads as "", the same as an empty name, so user_nameSpecified is needed to tell
      // them apart.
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
    /// Message-typed client_id with no Specified pair; presence is a non-null reference.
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

    private string _ptz_device_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ptz_device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ptz_device_id
    {
      // Absent reads as "", so ptz_device_idSpecified separates a missing id from an empty one.
      get { return _ptz_device_id ?? ""; }
      set { _ptz_device_id = value; OnPropertyChanged("ptz_device_id"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool ptz_device_idSpecified
      {
        get { return _ptz_device_id != null; }
        // True on an absent id stores "" directly without raising PropertyChanged; false clears to
        // null so tag 5 is omitted.
        set { if (value == (_ptz_device_id == null)) _ptz_device_id = value ? this.ptz_device_id : (string)null; }
      }
      private bool ShouldSerializeptz_device_id() => ptz_device_idSpecified;
      private void Resetptz_device_id() => ptz_device_idSpecified = false;

    private string _controlling_camera_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"controlling_camera_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controlling_camera_id
    {
      // Tags 6 and 7 follow the same string pattern: absent reads as "", and presence is tracked
      // by the matching Specified property.
      get { return _controlling_camera_id ?? ""; }
      set { _controlling_camera_id = value; OnPropertyChanged("controlling_camera_id"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool controlling_camera_idSpecified
      {
        get { return _controlling_camera_id != null; }
        set { if (value == (_controlling_camera_id == null)) _controlling_camera_id = value ? this.controlling_camera_id : (string)null; }
      }
      private bool ShouldSerializecontrolling_camera_id() => controlling_camera_idSpecified;
      private void Resetcontrolling_camera_id() => controlling_camera_idSpecified = false;

    private string _controlling_camera_name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"controlling_camera_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string controlling_camera_name
    {
      get { return _controlling_camera_name ?? ""; }
      set { _controlling_camera_name = value; OnPropertyChanged("controlling_camera_name"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool controlling_camera_nameSpecified
      {
        get { return _controlling_camera_name != null; }
        set { if (value == (_controlling_camera_name == null)) _controlling_camera_name = value ? this.controlling_camera_name : (string)null; }
      }
      private bool ShouldSerializecontrolling_camera_name() => controlling_camera_nameSpecified;
      private void Resetcontrolling_camera_name() => controlling_camera_nameSpecified = false;

    private global::Pb.CmnSys.Gid _ptz_device_gid;
    /// <summary>
    /// ptz_device_gid and ptz_device_id are set and encoded independently, and no code here keeps
    /// them describing the same device.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ptz_device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid ptz_device_gid
    {
      get { return _ptz_device_gid; }
      set { _ptz_device_gid = value; OnPropertyChanged("ptz_device_gid"); }
    }

    private global::Pb.CmnSys.Gid _controlling_camera_gid;
    /// <summary>
    /// Likewise controlling_camera_gid is independent of controlling_camera_id and
    /// controlling_camera_name; null means absent and is skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"controlling_camera_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid controlling_camera_gid
    {
      get { return _controlling_camera_gid; }
      set { _controlling_camera_gid = value; OnPropertyChanged("controlling_camera_gid"); }
    }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // The stored array is returned as is, so edits to its bytes bypass PropertyChanged; absent
      // reads as null rather than empty.
      get { return _user_uuid ?? default(byte[]); }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_uuidSpecified
      {
        get { return _user_uuid != null; }
        // Setting false clears the array to null, which removes tag 10 from the output.
        set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
      }
      private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
      private void Resetuser_uuid() => user_uuidSpecified = false;

    private global::Pb.Net.AddrIp _client_ip;
    /// <summary>
    /// Message-typed member: absent when null, with DefaultValue(null) marking null as the value to
    /// skip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Stores wire fields with undeclared tags so they are written back on re-encode; stays null
    /// until protobuf-net requests it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Setters pass their property name as a literal string, so a renamed property must have its
    /// string updated too.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Explicit IExtensible implementation that lazily fills extensionObject; callers reach it only
    /// through the interface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
