/*
 * Holds protobuf-net messages for view update and close notifications, keep-alives, and entry
 * lookups and puts, built on ViewChanged, ViewClosed and Entry from Pb.CmnSys.Directory. The
 * version scalar uses a nullable backing field with a Specified flag, while nested message fields
 * are plain references that are left unwritten when null. Repeated fields are read-only lists that
 * decoding fills in place. Several responses, and KeepAliveReq, define no fields and encode to an
 * empty message apart from preserved unknown fields.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using Pb.CmnSys.Directory;
namespace Pb.Rpc.Server.SvcDirectory {
  /// <summary>
  /// Pairs an optional unsigned version in field 1 with an optional nested view change in field 2.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"NotifyViewUpdatedReq")]
  public class NotifyViewUpdatedReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 2 is not written; this message field has no Specified flag of its own.
    /// </summary>
    private ViewChanged _view_change = null;
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      // From unset, setting true stores 0 as an explicit version; setting false clears it.
      set { if (value == (_version == null)) _version = value ? version : (uint?)null; }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    /// <summary>
    /// A uint with TwosComplement is written as a varint, so a version of 100 takes one byte and
    /// 300 takes two.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = DataFormat.TwosComplement)]
    public uint version
    {
      get { return _version ?? default(uint); }
      set { _version = value; OnPropertyChanged("version"); }
    }

    [ProtoMember(2, IsRequired = false, Name=@"view_change", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ViewChanged))]
    public ViewChanged view_change
    {
      get { return _view_change; }
      set { _view_change = value; OnPropertyChanged("view_change"); }
    }
    /// <summary>
    /// Backing field for version, declared after its property: null means absent, and the getter
    /// then reports 0.
    /// </summary>
    private uint? _version;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"NotifyViewUpdatedRsp")]
  public class NotifyViewUpdatedRsp : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"NotifyViewClosedReq")]
  public class NotifyViewClosedReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Only field is a nested message; when it is null, the request encodes as an empty message.
    /// </summary>
    private ViewClosed _view_closed = null;
    [ProtoMember(1, IsRequired = false, Name=@"view_closed", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ViewClosed))]
    public ViewClosed view_closed
    {
      get { return _view_closed; }
      set { _view_closed = value; OnPropertyChanged("view_closed"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"NotifyViewClosedRsp")]
  public class NotifyViewClosedRsp : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// No fields: the request encodes as an empty message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"KeepAliveReq")]
  public class KeepAliveReq : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"KeepAliveRsp")]
  public class KeepAliveRsp : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Read-only list with no setter; protobuf-net adds decoded items to this existing list, so
    /// merging into an already filled instance appends rather than replaces.
    /// </summary>
    private readonly List<byte[]> _view_ids = new List<byte[]>();
    /// <summary>
    /// Repeated field 1; an empty list writes nothing and decodes back as an empty list.
    /// </summary>
    [ProtoMember(1, Name=@"view_ids", DataFormat = DataFormat.Default)]
    public List<byte[]> view_ids
    {
      get { return _view_ids; }
    }

    /// <summary>
    /// Kept separately from view_ids; nothing in this type keeps the two lists the same length.
    /// </summary>
    private readonly List<uint> _versions = new List<uint>();
    /// <summary>
    /// Not marked packed, so each version is written as its own tag and varint pair.
    /// </summary>
    [ProtoMember(2, Name=@"versions", DataFormat = DataFormat.TwosComplement)]
    public List<uint> versions
    {
      get { return _versions; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"QueryEntriesReq")]
  public class QueryEntriesReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Strings are written as repeated field 1 in list order; an empty list sends no paths.
    /// </summary>
    private readonly List<string> _paths = new List<string>();
    [ProtoMember(1, Name=@"paths", DataFormat = DataFormat.Default)]
    public List<string> paths
    {
      get { return _paths; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"QueryEntriesRsp")]
  public class QueryEntriesRsp : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Decoded entries are appended to this list in the order they appear on the wire.
    /// </summary>
    private readonly List<Entry> _entries = new List<Entry>();
    [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<Entry> entries
    {
      get { return _entries; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, ProtoContract(Name=@"QueryPutReq")]
  public class QueryPutReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Entries to write are sent as repeated field 1 in list order; the getter always returns this
    /// same list instance.
    /// </summary>
    private readonly List<Entry> _entries = new List<Entry>();
    [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<Entry> entries
    {
      get { return _entries; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// No fields: the response encodes as an empty message.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"QueryPutRsp")]
  public class QueryPutRsp : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
