/*
 * Describes a span of keys plus summary data as one protobuf message: an entry count, a Print,
 * first and last Keys, two inclusivity flags and a 64-bit time, tags 1 to 7. The four value-type
 * fields keep nullable backing stores with Specified, ShouldSerialize and Reset companions, so
 * absent and default stay apart and only present ones are written. Range objects fill the lists of
 * DomainState, GetEntriesReq, SynEntriesReq and SynEntriesRsp.
 */
namespace Pb.CmnServ.Consistency
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Range")]
  public class Range : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Declared ahead of the other backing fields but serialized as tag 3; field order in the class
    /// doesn't set wire order, which follows the tag numbers.
    /// </summary>
    private Key _first = null;
    private uint? _entries;
    /// <summary>
    /// Varint on the wire: any count from 0 to 127 fits in one byte, so a present zero still costs
    /// a tag byte plus one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint entries
    {
      get { return _entries ?? default(uint); }
      set { _entries = value; OnPropertyChanged("entries"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool entriesSpecified
    {
      get { return _entries != null; }
      // Example: on a new Range, setting entriesSpecified to true stores 0 and makes it present;
      // setting it to false then restores null, and entries reads 0 again.
      set { if (value == (_entries==null)) _entries = value ? this.entries : (uint?)null; }
    }
    private bool ShouldSerializeentries() { return entriesSpecified; }
    private void Resetentries() { entriesSpecified = false; }

    private Print _print = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"print", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Print print
    {
      get { return _print; }
      set { _print = value; OnPropertyChanged("print"); }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Key first
    {
      get { return _first; }
      set { _first = value; OnPropertyChanged("first"); }
    }
    private Key _last = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Key last
    {
      get { return _last; }
      set { _last = value; OnPropertyChanged("last"); }
    }
    private bool? _first_inclusive;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"first_inclusive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool first_inclusive
    {
      // Reads false both when unset and when set to false; only first_inclusiveSpecified tells the
      // two apart.
      get { return _first_inclusive ?? default(bool); }
      set { _first_inclusive = value; OnPropertyChanged("first_inclusive"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_inclusiveSpecified
    {
      get { return _first_inclusive != null; }
      set { if (value == (_first_inclusive==null)) _first_inclusive = value ? this.first_inclusive : (bool?)null; }
    }
    private bool ShouldSerializefirst_inclusive() { return first_inclusiveSpecified; }
    private void Resetfirst_inclusive() { first_inclusiveSpecified = false; }

    private bool? _last_inclusive;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_inclusive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool last_inclusive
    {
      // Same rule as first_inclusive: an unset flag reads false, and last_inclusiveSpecified alone
      // shows whether it will be sent.
      get { return _last_inclusive ?? default(bool); }
      set { _last_inclusive = value; OnPropertyChanged("last_inclusive"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_inclusiveSpecified
    {
      get { return _last_inclusive != null; }
      set { if (value == (_last_inclusive==null)) _last_inclusive = value ? this.last_inclusive : (bool?)null; }
    }
    private bool ShouldSerializelast_inclusive() { return last_inclusiveSpecified; }
    private void Resetlast_inclusive() { last_inclusiveSpecified = false; }

    private ulong? _time;
    /// <summary>
    /// FixedSize makes time a fixed 8-byte field, unlike entries, which is a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong time
    {
      get { return _time ?? default(ulong); }
      set { _time = value; OnPropertyChanged("time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      set { if (value == (_time==null)) _time = value ? this.time : (ulong?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// The value setters raise this with the member name, but the Specified setters don't, so a
/// listener misses presence changes made through them.
/// </summary>
protected virtual void OnPropertyChanged(string propertyName)
{
    var handler = PropertyChanged;
    if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
}
#endregion
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
