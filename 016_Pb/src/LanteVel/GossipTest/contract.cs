/*
 * Defines protobuf-net message contracts for gossip test data: a GossipRecording holds a node id,
 * a receive time and an AppStateMap, whose entry list pairs a byte[] key with a GossipTestUpdate.
 * Each scalar field sits in a nullable or reference backing field, so an unset field can be told
 * apart from a default value. The public getter hides that absence behind a default, while the
 * matching Specified property and ShouldSerialize method expose it to callers and to the
 * serializer. Setters raise PropertyChanged through one helper per class, and unknown fields read
 * from the wire are kept in a per-instance extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.CmnSys.GossipTest
{
  /// <summary>
  /// Used as the value of an AppStateMapEntry; all five fields are optional and are written only
  /// when their backing field is non-null.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"GossipTestUpdate")]
  public class GossipTestUpdate : IExtensible, INotifyPropertyChanged
  {
    public GossipTestUpdate() {}
    
    /// <summary>
    /// Null means field 1 was never set or was cleared; the getter then returns 0, so check
    /// generation_timestamp_msSpecified to tell an explicit 0 from absence.
    /// </summary>
    private uint? _generation_timestamp_ms;
    /// <summary>
    /// FixedSize encodes the uint as fixed32, which is always four bytes on the wire whatever the
    /// value, unlike the varint used for sequence_number.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"generation_timestamp_ms", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint generation_timestamp_ms
    {
      get { return _generation_timestamp_ms??default(uint); }
      set { _generation_timestamp_ms = value; OnPropertyChanged("generation_timestamp_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generation_timestamp_msSpecified
    {
      get { return _generation_timestamp_ms != null; }
      // Acts only when the requested state differs from the current one: true on an absent field
      // stores the getter's default of 0, and false on a present field sets it back to null; no
      // PropertyChanged event is raised either way.
      set { if (value == (_generation_timestamp_ms == null))_generation_timestamp_ms = value ? this.generation_timestamp_ms : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by name, so renaming the property
    /// without renaming these breaks the pairing.
    /// </summary>
    private bool ShouldSerializegeneration_timestamp_ms() { return generation_timestamp_msSpecified; }
    private void Resetgeneration_timestamp_ms() { generation_timestamp_msSpecified = false; }

    private byte[] _generation_server;
    [ProtoMember(2, IsRequired = false, Name=@"generation_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] generation_server
    {
      // Unlike the string fields there is no fallback here, so the getter returns null when the
      // field is absent.
      get { return _generation_server; }
      set { _generation_server = value; OnPropertyChanged("generation_server"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generation_serverSpecified
    {
      get { return _generation_server != null; }
      // Because the getter returns null when absent, setting this to true on an absent field
      // leaves it null; only false has an effect, clearing a present array.
      set { if (value == (_generation_server == null))_generation_server = value ? this.generation_server : null; }
    }
    private bool ShouldSerializegeneration_server() { return generation_serverSpecified; }
    private void Resetgeneration_server() { generation_serverSpecified = false; }

    private uint? _sequence_number;
    /// <summary>
    /// TwosComplement writes a plain varint: values under 128 take one byte, and 300 takes two.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"sequence_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sequence_number
    {
      get { return _sequence_number??default(uint); }
      set { _sequence_number = value; OnPropertyChanged("sequence_number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sequence_numberSpecified
    {
      get { return _sequence_number != null; }
      set { if (value == (_sequence_number == null))_sequence_number = value ? this.sequence_number : (uint?)null; }
    }
    private bool ShouldSerializesequence_number() { return sequence_numberSpecified; }
    private void Resetsequence_number() { sequence_numberSpecified = false; }

    private string _padding;
    [ProtoMember(4, IsRequired = false, Name=@"padding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string padding
    {
      // Absent reads as an empty string, so paddingSpecified is the only way to tell an unset
      // field from an explicit empty one; assigning null through the setter makes the field absent
      // again.
      get { return _padding ?? ""; }
      set { _padding = value; OnPropertyChanged("padding"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool paddingSpecified
    {
      get { return _padding != null; }
      set { if (value == (_padding == null))_padding = value ? this.padding : null; }
    }
    private bool ShouldSerializepadding() { return paddingSpecified; }
    private void Resetpadding() { paddingSpecified = false; }

    private int? _tag;
    /// <summary>
    /// A signed int written as a plain varint: a negative tag such as -1 is sign-extended to 64
    /// bits and takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tag
    {
      get { return _tag??default(int); }
      set { _tag = value; OnPropertyChanged("tag"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return _tag != null; }
      set { if (value == (_tag == null))_tag = value ? this.tag : (int?)null; }
    }
    private bool ShouldSerializetag() { return tagSpecified; }
    private void Resettag() { tagSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local before the null check means a handler removed on another
      // thread between the check and the call cannot cause a null dereference.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds wire fields whose numbers this class does not declare, so they survive a read followed
    /// by a write; it is created only when requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A node id, a receive time and an AppStateMap; all three are optional.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"GossipRecording")]
  public class GossipRecording : IExtensible, INotifyPropertyChanged
  {
    public GossipRecording() {}
    
    private byte[] _node_id;
    [ProtoMember(1, IsRequired = false, Name=@"node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] node_id
    {
      get { return _node_id; }
      set { _node_id = value; OnPropertyChanged("node_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool node_idSpecified
    {
      get { return _node_id != null; }
      set { if (value == (_node_id == null))_node_id = value ? this.node_id : null; }
    }
    private bool ShouldSerializenode_id() { return node_idSpecified; }
    private void Resetnode_id() { node_idSpecified = false; }

    private uint? _receive_timestamp_ms;
    [ProtoMember(2, IsRequired = false, Name=@"receive_timestamp_ms", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint receive_timestamp_ms
    {
      get { return _receive_timestamp_ms??default(uint); }
      set { _receive_timestamp_ms = value; OnPropertyChanged("receive_timestamp_ms"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool receive_timestamp_msSpecified
    {
      get { return _receive_timestamp_ms != null; }
      set { if (value == (_receive_timestamp_ms == null))_receive_timestamp_ms = value ? this.receive_timestamp_ms : (uint?)null; }
    }
    private bool ShouldSerializereceive_timestamp_ms() { return receive_timestamp_msSpecified; }
    private void Resetreceive_timestamp_ms() { receive_timestamp_msSpecified = false; }

    /// <summary>
    /// A message field with no Specified pair: presence is just a non-null reference, and
    /// DefaultValue(null) marks null as the default so nothing is written for it.
    /// </summary>
    private Pb.CmnSys.GossipTest.AppStateMap _map;
    [ProtoMember(3, IsRequired = false, Name=@"map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.GossipTest.AppStateMap map
    {
      get { return _map; }
      set { _map = value; OnPropertyChanged("map"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One key/value pair of an AppStateMap: first is the byte[] key and second is the
  /// GossipTestUpdate value.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"AppStateMapEntry")]
  public class AppStateMapEntry : IExtensible, INotifyPropertyChanged
  {
    public AppStateMapEntry() {}
    
    private byte[] _first;
    [ProtoMember(1, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] first
    {
      get { return _first; }
      set { _first = value; OnPropertyChanged("first"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool firstSpecified
    {
      get { return _first != null; }
      set { if (value == (_first == null))_first = value ? this.first : null; }
    }
    private bool ShouldSerializefirst() { return firstSpecified; }
    private void Resetfirst() { firstSpecified = false; }

    private Pb.CmnSys.GossipTest.GossipTestUpdate _second;
    [ProtoMember(2, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.GossipTest.GossipTestUpdate second
    {
      get { return _second; }
      set { _second = value; OnPropertyChanged("second"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name = @"AppStateMap")]
  public class AppStateMap : IExtensible, INotifyPropertyChanged
  {
    public AppStateMap() {}
    
    /// <summary>
    /// Readonly and exposed without a setter, so deserialization appends to this existing list,
    /// reading each entry as one field-1 record. Nothing checks that keys in first are unique, so
    /// duplicates are kept in their order. An empty list writes nothing, and adding or removing
    /// entries raises no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.AppStateMapEntry> _entry = new global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.AppStateMapEntry>();
    [ProtoMember(1, Name=@"entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.GossipTest.AppStateMapEntry> entry
    {
      get { return _entry; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
