/*
 * Holds one set of message-level performance figures as a protobuf-net contract: counts, byte
 * totals and three delivery-latency figures. Each figure lives in a nullable backing field, where
 * null means "not present". The typed property reads 0 when the field is unset, and any assignment
 * marks it present and raises PropertyChanged. The matching Specified, ShouldSerialize and Reset
 * members expose presence, so the serializer writes only fields that were set. Unknown wire fields
 * are kept in the extension object.
 */
namespace Pb.CmnServ.TestServ
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml;
  using System.Xml.Serialization;
  
  
  [Serializable()]
  [global::ProtoBuf.ProtoContractAttribute(Name="VsMessagePerf")]
  public class VsMessagePerf : object, global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or was cleared. It is the only way to tell "absent" apart
    /// from an explicit 0, because the getters return 0 in both cases.
    /// </summary>
    private uint? _sent;
    private uint? _received;
    private ulong? _bytes_sent;
    private ulong? _bytes_received;
    private uint? _max_safe_delivery_latency;
    private uint? _avg_safe_delivery_latency;
    private uint? _dev_safe_delivery_latency;
    /// <summary>
    /// Holds fields that protobuf-net reads but that have no member here, so they can be written
    /// back out. It is created lazily by GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Every backing field starts null, so a new instance encodes as an empty message until a
    /// property is assigned.
    /// </summary>
    public VsMessagePerf()
    {
    }
    
    /// <summary>
    /// Tag 1 is what identifies this field in encoded data. TwosComplement writes the uint as a
    /// plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="sent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sent
    {
      get
      {
        // An unset field reads as 0. Callers that need to know whether the value was present must
        // check sentSpecified.
        return this._sent ?? default(uint);
      }
      set
      {
        // Storing even 0 makes the field present, so it will be serialized. Only this setter, not
        // the Specified setter, raises PropertyChanged.
        this._sent = value;
        this.OnPropertyChanged("sent");
      }
    }
    /// <summary>
    /// Kept out of XML output and hidden from property grids; it only reports or toggles presence
    /// of _sent.
    /// </summary>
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
        // The field changes only when the requested state differs from the current one. For
        // example, with _sent null, setting true gives true == true, and this.sent yields 0, so
        // _sent becomes 0. With _sent at 5, setting false gives false == false, so _sent becomes
        // null. Setting true on 5, or false on null, leaves the field as it is.
        if (value == (this._sent == null))
        {
          this._sent = value ? this.sent : default(uint?);
        }
      }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention, so an unset field is left out of the
    /// output.
    /// </summary>
    private bool ShouldSerializesent()
    {
      return this.sentSpecified;
    }
    /// <summary>
    /// Clears the value to null through the Specified setter; no PropertyChanged is raised.
    /// </summary>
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
    /// Fields 5 to 7 use the same nullable-with-presence pattern as tags 1 to 4. Each of the three
    /// is a uint, so it reads 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="max_safe_delivery_latency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_safe_delivery_latency
    {
      get
      {
        return this._max_safe_delivery_latency ?? default(uint);
      }
      set
      {
        this._max_safe_delivery_latency = value;
        this.OnPropertyChanged("max_safe_delivery_latency");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_safe_delivery_latencySpecified
    {
      get
      {
        return this._max_safe_delivery_latency != null;
      }
      set
      {
        if (value == (this._max_safe_delivery_latency == null))
        {
          this._max_safe_delivery_latency = value ? this.max_safe_delivery_latency : default(uint?);
        }
      }
    }
    private bool ShouldSerializemax_safe_delivery_latency()
    {
      return this.max_safe_delivery_latencySpecified;
    }
    private void Resetmax_safe_delivery_latency()
    {
      this.max_safe_delivery_latencySpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="avg_safe_delivery_latency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint avg_safe_delivery_latency
    {
      get
      {
        return this._avg_safe_delivery_latency ?? default(uint);
      }
      set
      {
        this._avg_safe_delivery_latency = value;
        this.OnPropertyChanged("avg_safe_delivery_latency");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool avg_safe_delivery_latencySpecified
    {
      get
      {
        return this._avg_safe_delivery_latency != null;
      }
      set
      {
        if (value == (this._avg_safe_delivery_latency == null))
        {
          this._avg_safe_delivery_latency = value ? this.avg_safe_delivery_latency : default(uint?);
        }
      }
    }
    private bool ShouldSerializeavg_safe_delivery_latency()
    {
      return this.avg_safe_delivery_latencySpecified;
    }
    private void Resetavg_safe_delivery_latency()
    {
      this.avg_safe_delivery_latencySpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="dev_safe_delivery_latency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint dev_safe_delivery_latency
    {
      get
      {
        return this._dev_safe_delivery_latency ?? default(uint);
      }
      set
      {
        this._dev_safe_delivery_latency = value;
        this.OnPropertyChanged("dev_safe_delivery_latency");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool dev_safe_delivery_latencySpecified
    {
      get
      {
        return this._dev_safe_delivery_latency != null;
      }
      set
      {
        if (value == (this._dev_safe_delivery_latency == null))
        {
          this._dev_safe_delivery_latency = value ? this.dev_safe_delivery_latency : default(uint?);
        }
      }
    }
    private bool ShouldSerializedev_safe_delivery_latency()
    {
      return this.dev_safe_delivery_latencySpecified;
    }
    private void Resetdev_safe_delivery_latency()
    {
      this.dev_safe_delivery_latencySpecified = false;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The handler is copied to a local so that a subscriber removed between the null check and
      // the call cannot leave a null delegate to invoke.
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if (handler != null)
      {
          handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Delegates to protobuf-net, which creates the holder in extensionObject when
      // createIfMissing is true. Otherwise it returns the stored object, which may be null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
