/*
 * Answers with the Domain, a list of Entry messages and two optional 64-bit hashes. Each hash
 * keeps a nullable backing field so that absent and zero stay distinct: the public getter turns
 * absent into 0, the Specified property reports and toggles presence, and the ShouldSerialize and
 * Reset methods let protobuf-net skip or clear the field.
 */
namespace Pb.CmnServ.Consistency
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetEntriesRsp")]
  public class GetEntriesRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private readonly global::System.Collections.Generic.List<Entry> _entries = new global::System.Collections.Generic.List<Entry>();
    private Domain _domain = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Domain domain
    {
      get { return _domain; }
      set { _domain = value;
      OnPropertyChanged("domain");
    }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Entry> entries
    {
      get { return _entries; }
    }
  
    private ulong? _stale_entries_hash;
    /// <summary>
    /// TwosComplement makes this an unsigned varint on the wire, so a small hash takes one byte but
    /// a value with its top bit set takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stale_entries_hash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong stale_entries_hash
    {
      get { return _stale_entries_hash ?? default(ulong); }
      set { _stale_entries_hash = value; OnPropertyChanged("stale_entries_hash"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stale_entries_hashSpecified
    {
      get { return _stale_entries_hash != null; }
      // Only acts when presence actually flips: true on an absent value stores the current getter
      // result, 0, making 0 present; false on a present value clears it to null; the other two
      // cases do nothing, and no PropertyChanged is raised here.
      set { if (value == (_stale_entries_hash==null)) _stale_entries_hash = value ? this.stale_entries_hash : (ulong?)null; }
    }
    /// <summary>
    /// protobuf-net finds this by its name pattern to decide whether tag 3 is written; the Reset
    /// method beside it sets presence back to absent.
    /// </summary>
    private bool ShouldSerializestale_entries_hash() { return stale_entries_hashSpecified; }
    private void Resetstale_entries_hash() { stale_entries_hashSpecified = false; }

    private ulong? _full_stale_entries_hash;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"full_stale_entries_hash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong full_stale_entries_hash
    {
      get { return _full_stale_entries_hash ?? default(ulong); }
      set { _full_stale_entries_hash = value; OnPropertyChanged("full_stale_entries_hash"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool full_stale_entries_hashSpecified
    {
      get { return _full_stale_entries_hash != null; }
      // Same presence toggle as stale_entries_hashSpecified; for example, setting true while the
      // hash already holds 7 leaves 7 untouched because the value is already present.
      set { if (value == (_full_stale_entries_hash==null)) _full_stale_entries_hash = value ? this.full_stale_entries_hash : (ulong?)null; }
    }
    private bool ShouldSerializefull_stale_entries_hash() { return full_stale_entries_hashSpecified; }
    private void Resetfull_stale_entries_hash() { full_stale_entries_hashSpecified = false; }

    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
