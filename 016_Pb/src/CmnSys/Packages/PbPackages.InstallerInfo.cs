/*
 * InstallerInfo is a protobuf-net message that carries an installer's id and version, an opaque
 * attribute blob, a readiness flag, component and GPU identifiers, and firmware versions for each
 * device. It uses the same presence scheme as Installer: nullable backing fields, getters that
 * supply defaults, and Specified, ShouldSerialize and Reset members that control whether each
 * field is written. Setters raise PropertyChanged, and unknown fields are kept in an extension
 * object for round-tripping. Its tag numbers differ from Installer's for fields with the same
 * names, so the two messages are not wire-compatible.
 */
using Pb.Eagle;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Packages
{
  /// <summary>
  /// Tags 1 to 8 fix the wire layout; component_id is tag 5 here but tag 8 in Installer.
  /// </summary>
  [Serializable, ProtoContract(Name = @"InstallerInfo")]
  public class InstallerInfo : IExtensible, INotifyPropertyChanged
  {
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

    /// <summary>
    /// The byte array is held by reference, so later changes to the array through another reference
    /// show in this message.
    /// </summary>
    private byte[] _vms_package_attributes = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"vms_package_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] vms_package_attributes
    {
      // Unlike the other optional scalars, the getter has no fallback and returns null when the
      // field is absent.
      get { return _vms_package_attributes; }
      set { _vms_package_attributes = value; OnPropertyChanged("vms_package_attributes"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vms_package_attributesSpecified
    {
      get { return _vms_package_attributes != null; }
      // Because the getter has no fallback, setting true on an absent blob stores null again and
      // leaves it absent; only a direct assignment makes it present.
      set { if (value == (_vms_package_attributes == null)) _vms_package_attributes = value ? this.vms_package_attributes : (byte[])null; }
    }
    private bool ShouldSerializevms_package_attributes() { return vms_package_attributesSpecified; }
    private void Resetvms_package_attributes() { vms_package_attributesSpecified = false; }

    /// <summary>
    /// DataFormat.Default writes the bool as a varint 0 or 1.
    /// </summary>
    private bool? _is_ready = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_ready", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_ready
    {
      // Absent reads as false, so only is_readySpecified separates "not ready" from "not
      // reported".
      get { return _is_ready ?? default(bool); }
      set { _is_ready = value; OnPropertyChanged("is_ready"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_readySpecified
    {
      get { return _is_ready != null; }
      // Setting true on an absent flag stores an explicit false.
      set { if (value == (_is_ready == null)) _is_ready = value ? this.is_ready : (bool?)null; }

    }
    private bool ShouldSerializeis_ready() { return is_readySpecified; }
    private void Resetis_ready() { is_readySpecified = false; }

    private string _component_id = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"component_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string component_id
    {
      // Absent reads as "", the same as an explicitly empty id.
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
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"component_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong component_type
    {
      // Absent reads as 0; assigning 0 still marks it present.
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
    /// Get-only and created once: deserialization appends entries here, and duplicate keys are
    /// kept.
    /// </summary>
    private readonly List<InstallerInfo.DeviceFirmwareVersionsEntry> _device_firmware_versions = new List<InstallerInfo.DeviceFirmwareVersionsEntry>();
    [global::ProtoBuf.ProtoMember(7, Name = @"device_firmware_versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<InstallerInfo.DeviceFirmwareVersionsEntry> device_firmware_versions
    {
      get { return _device_firmware_versions; }
    }

    private ulong? _gpu_type = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"gpu_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong gpu_type
    {
      // Absent reads as 0; check gpu_typeSpecified before you rely on the value.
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
    /// Raised after the field is stored, including when the value did not change; Specified setters
    /// bypass it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Lazily created by protobuf-net to hold tags this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// A separate type from Installer.DeviceFirmwareVersionsEntry even though its fields match, so
    /// entries cannot be moved between the two lists without copying.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DeviceFirmwareVersionsEntry")]
    public class DeviceFirmwareVersionsEntry : IExtensible, INotifyPropertyChanged
    {
      private uint? _key = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
      public uint key
      {
        // An absent key reads as 0.
        get { return _key ?? default(uint); }
        set { _key = value; OnPropertyChanged("key"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool keySpecified
      {
        get { return _key != null; }
        // Setting true on an absent key stores 0 explicitly, so it is serialized.
        set { if (value == (_key == null)) _key = value ? this.key : (uint?)null; }
      }
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }

      private Pb.Eagle.Version _value = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(default(string))]
      public Pb.Eagle.Version value
      {
        // An absent version stays null.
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
