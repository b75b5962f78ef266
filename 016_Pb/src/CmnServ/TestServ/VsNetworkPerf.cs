/*
 * Holds network-level traffic figures, namely packets sent and received, byte totals and drops, as
 * a protobuf-net contract. Every value is kept in a nullable field whose null state means
 * "absent". Property setters mark a value present and raise PropertyChanged. The Specified,
 * ShouldSerialize and Reset members report or clear presence, so serialization emits only the
 * fields that were set. Unrecognised wire fields are held in the extension object.
 */
namespace Pb.CmnServ.TestServ
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml;
  using System.Xml.Serialization;
  
  
  [Serializable()]
  [global::ProtoBuf.ProtoContractAttribute(Name="VsNetworkPerf")]
  public class VsNetworkPerf : object, global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null backing field is the only record that the value is absent; the public getters turn
    /// null into 0.
    /// </summary>
    private uint? _sent;
    private uint? _received;
    private ulong? _bytes_sent;
    private ulong? _bytes_received;
    private uint? _drops;
    /// <summary>
    /// Keeps unknown fields read from the wire so they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public VsNetworkPerf()
    {
    }
    
    /// <summary>
    /// Tag numbers 1 to 5 identify the fields in encoded data, and each must stay unique within
    /// this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="sent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sent
    {
      get
      {
        return this._sent ?? default(uint);
      }
      set
      {
        // Assigning any value, 0 included, makes the field present and notifies listeners.
        this._sent = value;
        this.OnPropertyChanged("sent");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool sentSpecified
    {
      get
      {
        return this._sent != null;
      }
      set
      {
        // This is a no-op unless presence actually changes. Turning presence on for a null field
        // stores 0, the getter's fallback. Turning it off stores null, and no PropertyChanged is
        // raised in either case.
        if (value == (this._sent == null))
        {
          this._sent = value ? this.sent : default(uint?);
        }
      }
    }
    /// <summary>
    /// Looked up by name by the ShouldSerialize convention, so absent fields are skipped when
    /// writing.
    /// </summary>
    private bool ShouldSerializesent()
    {
      return this.sentSpecified;
    }
    private void Resetsent()
    {
      this.sentSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="received", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint received
    {
      get
      {
        return this._received ?? default(uint);
      }
      set
      {
        this._received = value;
        this.OnPropertyChanged("received");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool receivedSpecified
    {
      get
      {
        return this._received != null;
      }
      set
      {
        if (value == (this._received == null))
        {
          this._received = value ? this.received : default(uint?);
        }
      }
    }
    private bool ShouldSerializereceived()
    {
      return this.receivedSpecified;
    }
    private void Resetreceived()
    {
      this.receivedSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="bytes_sent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong bytes_sent
    {
      get
      {
        return this._bytes_sent ?? default(ulong);
      }
      set
      {
        this._bytes_sent = value;
        this.OnPropertyChanged("bytes_sent");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool bytes_sentSpecified
    {
      get
      {
        return this._bytes_sent != null;
      }
      set
      {
        if (value == (this._bytes_sent == null))
        {
          this._bytes_sent = value ? this.bytes_sent : default(ulong?);
        }
      }
    }
    private bool ShouldSerializebytes_sent()
    {
      return this.bytes_sentSpecified;
    }
    private void Resetbytes_sent()
    {
      this.bytes_sentSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="bytes_received", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong bytes_received
    {
      get
      {
        return this._bytes_received ?? default(ulong);
      }
      set
      {
        this._bytes_received = value;
        this.OnPropertyChanged("bytes_received");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool bytes_receivedSpecified
    {
      get
      {
        return this._bytes_received != null;
      }
      set
      {
        if (value == (this._bytes_received == null))
        {
          this._bytes_received = value ? this.bytes_received : default(ulong?);
        }
      }
    }
    private bool ShouldSerializebytes_received()
    {
      return this.bytes_receivedSpecified;
    }
    private void Resetbytes_received()
    {
      this.bytes_receivedSpecified = false;
    }
    
    /// <summary>
    /// Tag 5 uses the same pattern. When drops is absent it reads 0, just as an explicit 0 does.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="drops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint drops
    {
      get
      {
        return this._drops ?? default(uint);
      }
      set
      {
        this._drops = value;
        this.OnPropertyChanged("drops");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool dropsSpecified
    {
      get
      {
        return this._drops != null;
      }
      set
      {
        if (value == (this._drops == null))
        {
          this._drops = value ? this.drops : default(uint?);
        }
      }
    }
    private bool ShouldSerializedrops()
    {
      return this.dropsSpecified;
    }
    private void Resetdrops()
    {
      this.dropsSpecified = false;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate first guards against it becoming null between the check and the call.
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if (handler != null)
      {
          handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // The holder is created on demand only when createIfMissing is true; otherwise the result
      // may be null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
