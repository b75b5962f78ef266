/*
 * Carries one keyed record for the request and response messages in this namespace: a Key, a
 * Stamp, a Print, a list of raw byte[] values and an optional Gravestone, written under tags 1 to
 * 5. Each single-object property raises PropertyChanged when assigned, while the values list has
 * no setter and is changed in place.
 */
namespace Pb.CmnServ.Consistency
{

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
  public class Entry : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Each byte[] is written as its own repeated field 4 item, so an empty array still counts as
    /// an element, while an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _values = new global::System.Collections.Generic.List<byte[]>();
    private Key _key = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Key key
    {
      get { return _key; }
      set { _key = value;
      OnPropertyChanged("key");
    }
    }

    private Stamp _stamp = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Stamp stamp
    {
      get { return _stamp; }
      set { _stamp = value;
      OnPropertyChanged("stamp");
    }
    }

    private Print _print = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"print", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Print print
    {
      get { return _print; }
      set { _print = value;
      OnPropertyChanged("print");
    }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"values", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> values
    {
      get { return _values; }
    }
  
    /// <summary>
    /// A null gravestone is left out of the message, so a reader can't tell an entry that never had
    /// one from one whose gravestone was set back to null.
    /// </summary>
    private Gravestone _gravestone = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gravestone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gravestone gravestone
    {
      get { return _gravestone; }
      set { _gravestone = value;
      OnPropertyChanged("gravestone");
    }
    }

    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Copies the event to a local before testing it, so a handler removed on another thread between
/// the test and the call can't leave a null delegate being invoked.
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
