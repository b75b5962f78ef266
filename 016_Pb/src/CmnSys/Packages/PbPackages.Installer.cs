/*
 * Installer is a protobuf-net message that describes an installable package: its id, version,
 * name, size, type, platform information, component and GPU identifiers, and firmware versions for
 * each device. Each optional scalar field is stored in a nullable backing field, where null means
 * "absent on the wire". The public getter turns null into a default value. The matching Specified
 * property, together with the ShouldSerialize and Reset methods, reports or changes whether the
 * field is present. Every plain setter raises PropertyChanged after it stores the value. Fields
 * that the contract does not know are kept in an extension object, so they survive a
 * read-modify-write.
 */
using Pb.Eagle;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Packages
{
  /// <summary>
  /// The protobuf tag numbers (1 to 11) define the wire format, so renumbering or reusing a tag
  /// breaks compatibility with data already written.
  /// </summary>
  [Serializable, ProtoContract(Name = @"Installer")]
  public class Installer : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Message-typed fields have no Specified companion; null is the only "absent" marker, and the
    /// getter returns it unchanged.
    /// </summary>
    private Gid _gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(string))]
    public Gid gid
    {
      get { return _gid; }
      set { _gid = value; OnPropertyChanged("gid"); }
    }

    private Pb.Eagle.Version _version = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(string))]
    public Pb.Eagle.Version version
    {
      get { return _version; }
      set { _version = value; OnPropertyChanged("version"); }
    }

    private string _name = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An absent name reads as "", the same as an explicitly empty one, so use nameSpecified to
      // tell the two apart.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // The assignment runs only when the request flips the current state. On a fresh object,
      // nameSpecified = true finds _name null, stores this.name (which is ""), and makes an empty
      // name present. Setting false clears it to null. Unlike the plain setter, this one never
      // raises PropertyChanged.
      set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
    }
    /// <summary>
    /// protobuf-net and System.ComponentModel find these methods by their name pattern, so a field
    /// is written only when its backing value is non-null.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private ulong? _size = null;
    /// <summary>
    /// TwosComplement selects plain varint encoding rather than zigzag, which suits an unsigned
    /// size.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong size
    {
      // Absent reads as 0. Assigning 0 still marks the field present, because _size becomes a
      // non-null 0.
      get { return _size ?? default(ulong); }
      set { _size = value; OnPropertyChanged("size"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sizeSpecified
    {
      get { return _size != null; }
      set { if (value == (_size == null)) _size = value ? this.size : (ulong?)null; }
    }
    private bool ShouldSerializesize() { return sizeSpecified; }
    private void Resetsize() { sizeSpecified = false; }

    private InstallerType? _type = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public InstallerType type
    {
      // Absent reads as INSTALLER_TYPE_UNKNOWN, not as the enum's numeric zero unless the two
      // coincide.
      get { return _type ?? InstallerType.INSTALLER_TYPE_UNKNOWN; }
      set { _type = value; OnPropertyChanged("type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Setting true on an absent type stores INSTALLER_TYPE_UNKNOWN explicitly, so it is then
      // serialized.
      set { if (value == (_type == null)) _type = value ? this.type : (InstallerType?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private Pb.Eagle.Version _platformVersion = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"platformVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(string))]
    public Pb.Eagle.Version platformVersion
    {
      get { return _platformVersion; }
      set { _platformVersion = value; OnPropertyChanged("platformVersion"); }
    }

    /// <summary>
    /// Repeated fields are get-only and created once, so deserialization appends to this list and
    /// callers change it in place rather than replacing it; an empty list writes nothing.
    /// </summary>
    private readonly List<string> _compatPlatformList = new List<string>();
    [global::ProtoBuf.ProtoMember(7, Name = @"compatPlatformList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> compatPlatformList
    {
      get { return _compatPlatformList; }
    }

    /// <summary>
    /// Same presence pattern as name: "" when absent, and component_idSpecified tells absent from
    /// empty.
    /// </summary>
    private string _component_id = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"component_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string component_id
    {
      get { return _component_id ?? ""; }
      set { _component_id = value; OnPropertyChanged("component_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool component_idSpecified
    {
      get { return _component_id != null; }
      set { if (value == (_component_id == null)) _component_id = value ? this.component_id : (string)null; }
    }
    private bool ShouldSerializecomponent_id() { return component_idSpecified; }
    private void Resetcomponent_id() { component_idSpecified = false; }

    private ulong? _component_type = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"component_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong component_type
    {
      get { return _component_type ?? default(ulong); }
      set { _component_type = value; OnPropertyChanged("component_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool component_typeSpecified
    {
      get { return _component_type != null; }
      set { if (value == (_component_type == null)) _component_type = value ? this.component_type : (ulong?)null; }
    }
    private bool ShouldSerializecomponent_type() { return component_typeSpecified; }
    private void Resetcomponent_type() { component_typeSpecified = false; }

    /// <summary>
    /// The list holds key/value pairs, and nothing here rejects two entries with the same key;
    /// order is kept as read or added.
    /// </summary>
    private readonly List<Installer.DeviceFirmwareVersionsEntry> _device_firmware_versions = new List<Installer.DeviceFirmwareVersionsEntry>();
    [global::ProtoBuf.ProtoMember(10, Name = @"device_firmware_versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Installer.DeviceFirmwareVersionsEntry> device_firmware_versions
    {
      get { return _device_firmware_versions; }
    }

    private ulong? _gpu_type = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"gpu_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong gpu_type
    {
      // Absent reads as 0, so check gpu_typeSpecified before you treat 0 as a real value.
      get { return _gpu_type ?? default(ulong); }
      set { _gpu_type = value; OnPropertyChanged("gpu_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gpu_typeSpecified
    {
      get { return _gpu_type != null; }
      set { if (value == (_gpu_type == null)) _gpu_type = value ? this.gpu_type : (ulong?)null; }
    }
    private bool ShouldSerializegpu_type() { return gpu_typeSpecified; }
    private void Resetgpu_type() { gpu_typeSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// The event fires on every setter call, even when the new value equals the old one;
    /// subscribers see the value already stored.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Created lazily by protobuf-net; it holds unknown fields read from the wire so they are
    /// written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One firmware entry: key and value use tags 1 and 2 within this nested message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DeviceFirmwareVersionsEntry")]
    public class DeviceFirmwareVersionsEntry : IExtensible, INotifyPropertyChanged
    {
      private uint? _key = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
      public uint key
      {
        // An absent key reads as 0, which is indistinguishable from an explicit 0 unless
        // keySpecified is checked.
        get { return _key ?? default(uint); }
        set { _key = value; OnPropertyChanged("key"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool keySpecified
      {
        get { return _key != null; }
        // Setting true on a fresh entry stores 0 as an explicit key.
        set { if (value == (_key == null)) _key = value ? this.key : (uint?)null; }
      }
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }

      /// <summary>
      /// An absent version stays null; there is no Specified property for it.
      /// </summary>
      private Pb.Eagle.Version _value = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(default(string))]
      public Pb.Eagle.Version value
      {
        get { return _value; }
        set { _value = value; OnPropertyChanged("value"); }
      }

      public event PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
