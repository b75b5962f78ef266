/*
 * Holds token-rotation statistics as a protobuf-net contract: a rotation count, average, deviation
 * and maximum rotation periods, per-rotation retransmit and backlog averages, and three
 * per-message maxima. Each statistic sits in a nullable backing field, and null marks it absent.
 * The public getter maps null to 0, while any assignment makes the field present and raises
 * PropertyChanged. The Specified, ShouldSerialize and Reset members let callers and the serializer
 * test or clear presence, so only set fields are written. Wire fields with no member here are kept
 * in the extension object and carried through a round trip.
 */
namespace Pb.CmnServ.TestServ
{
  using ProtoBuf;
  using System;
  using System.ComponentModel;
  using System.Xml;
  using System.Xml.Serialization;
  
  
  [Serializable()]
  [global::ProtoBuf.ProtoContractAttribute(Name="VsTokenPerf")]
  public class VsTokenPerf : object, global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Only rotations is a ulong; the other eight statistics are uint, so their values are limited
    /// to the uint range.
    /// </summary>
    private ulong? _rotations;
    private uint? _avg_rotation_period_ms;
    private uint? _dev_rotation_reriod_ms;
    private uint? _max_rotation_reriod_ms;
    private uint? _avg_retransmits_per_rotation;
    private uint? _avg_backlog_per_rotation;
    private uint? _max_message_rtr_count;
    private uint? _max_message_backlog;
    private uint? _max_message_count;
    /// <summary>
    /// Stores fields read from the wire that have no member in this class, so writing the object
    /// back preserves them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// All nine fields start null, so a fresh instance serializes to an empty message.
    /// </summary>
    public VsTokenPerf()
    {
    }
    
    /// <summary>
    /// Tag 1 is the wire identity of this field. The ulong is written as a plain varint, so small
    /// counts stay short on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="rotations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong rotations
    {
      get
      {
        // Reads 0 when absent; rotationsSpecified is the only way to tell this apart from a
        // recorded 0.
        return this._rotations ?? default(ulong);
      }
      set
      {
        // Storing any value, 0 included, marks the field present and notifies listeners.
        this._rotations = value;
        this.OnPropertyChanged("rotations");
      }
    }
    /// <summary>
    /// Excluded from XML serialization and hidden from property browsers; it exposes only the
    /// presence of _rotations.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationsSpecified
    {
      get
      {
        return this._rotations != null;
      }
      set
      {
        // The field changes only when presence would flip. For example, with _rotations null,
        // setting true gives true == true, and this.rotations returns 0, so _rotations becomes 0.
        // With _rotations at 12, setting false gives false == false, and _rotations becomes null.
        // No PropertyChanged is raised either way.
        if (value == (this._rotations == null))
        {
          this._rotations = value ? this.rotations : default(ulong?);
        }
      }
    }
    /// <summary>
    /// Matched by name through the ShouldSerialize convention, so an absent rotations field is left
    /// out of the output.
    /// </summary>
    private bool ShouldSerializerotations()
    {
      return this.rotationsSpecified;
    }
    /// <summary>
    /// Returns the field to the absent state by routing through the Specified setter; listeners are
    /// not told.
    /// </summary>
    private void Resetrotations()
    {
      this.rotationsSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="avg_rotation_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint avg_rotation_period_ms
    {
      get
      {
        return this._avg_rotation_period_ms ?? default(uint);
      }
      set
      {
        this._avg_rotation_period_ms = value;
        this.OnPropertyChanged("avg_rotation_period_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool avg_rotation_period_msSpecified
    {
      get
      {
        return this._avg_rotation_period_ms != null;
      }
      set
      {
        if (value == (this._avg_rotation_period_ms == null))
        {
          this._avg_rotation_period_ms = value ? this.avg_rotation_period_ms : default(uint?);
        }
      }
    }
    private bool ShouldSerializeavg_rotation_period_ms()
    {
      return this.avg_rotation_period_msSpecified;
    }
    private void Resetavg_rotation_period_ms()
    {
      this.avg_rotation_period_msSpecified = false;
    }
    
    /// <summary>
    /// The Name string here matches the property name exactly. Tag numbers 1 to 9 must stay
    /// distinct, because the tag, not the name, marks the field in encoded data.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="dev_rotation_reriod_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint dev_rotation_reriod_ms
    {
      get
      {
        return this._dev_rotation_reriod_ms ?? default(uint);
      }
      set
      {
        this._dev_rotation_reriod_ms = value;
        this.OnPropertyChanged("dev_rotation_reriod_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool dev_rotation_reriod_msSpecified
    {
      get
      {
        return this._dev_rotation_reriod_ms != null;
      }
      set
      {
        if (value == (this._dev_rotation_reriod_ms == null))
        {
          this._dev_rotation_reriod_ms = value ? this.dev_rotation_reriod_ms : default(uint?);
        }
      }
    }
    private bool ShouldSerializedev_rotation_reriod_ms()
    {
      return this.dev_rotation_reriod_msSpecified;
    }
    private void Resetdev_rotation_reriod_ms()
    {
      this.dev_rotation_reriod_msSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="max_rotation_reriod_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_rotation_reriod_ms
    {
      get
      {
        return this._max_rotation_reriod_ms ?? default(uint);
      }
      set
      {
        this._max_rotation_reriod_ms = value;
        this.OnPropertyChanged("max_rotation_reriod_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_rotation_reriod_msSpecified
    {
      get
      {
        return this._max_rotation_reriod_ms != null;
      }
      set
      {
        if (value == (this._max_rotation_reriod_ms == null))
        {
          this._max_rotation_reriod_ms = value ? this.max_rotation_reriod_ms : default(uint?);
        }
      }
    }
    private bool ShouldSerializemax_rotation_reriod_ms()
    {
      return this.max_rotation_reriod_msSpecified;
    }
    private void Resetmax_rotation_reriod_ms()
    {
      this.max_rotation_reriod_msSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="avg_retransmits_per_rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint avg_retransmits_per_rotation
    {
      get
      {
        return this._avg_retransmits_per_rotation ?? default(uint);
      }
      set
      {
        this._avg_retransmits_per_rotation = value;
        this.OnPropertyChanged("avg_retransmits_per_rotation");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool avg_retransmits_per_rotationSpecified
    {
      get
      {
        return this._avg_retransmits_per_rotation != null;
      }
      set
      {
        if (value == (this._avg_retransmits_per_rotation == null))
        {
          this._avg_retransmits_per_rotation = value ? this.avg_retransmits_per_rotation : default(uint?);
        }
      }
    }
    private bool ShouldSerializeavg_retransmits_per_rotation()
    {
      return this.avg_retransmits_per_rotationSpecified;
    }
    private void Resetavg_retransmits_per_rotation()
    {
      this.avg_retransmits_per_rotationSpecified = false;
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="avg_backlog_per_rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint avg_backlog_per_rotation
    {
      get
      {
        return this._avg_backlog_per_rotation ?? default(uint);
      }
      set
      {
        this._avg_backlog_per_rotation = value;
        this.OnPropertyChanged("avg_backlog_per_rotation");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool avg_backlog_per_rotationSpecified
    {
      get
      {
        return this._avg_backlog_per_rotation != null;
      }
      set
      {
        if (value == (this._avg_backlog_per_rotation == null))
        {
          this._avg_backlog_per_rotation = value ? this.avg_backlog_per_rotation : default(uint?);
        }
      }
    }
    private bool ShouldSerializeavg_backlog_per_rotation()
    {
      return this.avg_backlog_per_rotationSpecified;
    }
    private void Resetavg_backlog_per_rotation()
    {
      this.avg_backlog_per_rotationSpecified = false;
    }
    
    /// <summary>
    /// Tag 7 follows the same pattern. Absent and explicit 0 read alike through the getter.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="max_message_rtr_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_message_rtr_count
    {
      get
      {
        return this._max_message_rtr_count ?? default(uint);
      }
      set
      {
        this._max_message_rtr_count = value;
        this.OnPropertyChanged("max_message_rtr_count");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_message_rtr_countSpecified
    {
      get
      {
        return this._max_message_rtr_count != null;
      }
      set
      {
        if (value == (this._max_message_rtr_count == null))
        {
          this._max_message_rtr_count = value ? this.max_message_rtr_count : default(uint?);
        }
      }
    }
    private bool ShouldSerializemax_message_rtr_count()
    {
      return this.max_message_rtr_countSpecified;
    }
    private void Resetmax_message_rtr_count()
    {
      this.max_message_rtr_countSpecified = false;
    }
    
    /// <summary>
    /// Tag 8; presence is tracked separately through max_message_backlogSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="max_message_backlog", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_message_backlog
    {
      get
      {
        return this._max_message_backlog ?? default(uint);
      }
      set
      {
        this._max_message_backlog = value;
        this.OnPropertyChanged("max_message_backlog");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_message_backlogSpecified
    {
      get
      {
        return this._max_message_backlog != null;
      }
      set
      {
        if (value == (this._max_message_backlog == null))
        {
          this._max_message_backlog = value ? this.max_message_backlog : default(uint?);
        }
      }
    }
    private bool ShouldSerializemax_message_backlog()
    {
      return this.max_message_backlogSpecified;
    }
    private void Resetmax_message_backlog()
    {
      this.max_message_backlogSpecified = false;
    }
    
    /// <summary>
    /// Tag 9, the last member of the contract. Like the others, it is written only after an
    /// assignment or after max_message_countSpecified is set to true.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="max_message_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_message_count
    {
      get
      {
        return this._max_message_count ?? default(uint);
      }
      set
      {
        this._max_message_count = value;
        this.OnPropertyChanged("max_message_count");
      }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_message_countSpecified
    {
      get
      {
        return this._max_message_count != null;
      }
      set
      {
        if (value == (this._max_message_count == null))
        {
          this._max_message_count = value ? this.max_message_count : default(uint?);
        }
      }
    }
    private bool ShouldSerializemax_message_count()
    {
      return this.max_message_countSpecified;
    }
    private void Resetmax_message_count()
    {
      this.max_message_countSpecified = false;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The delegate is read once into a local so that an unsubscribe racing with this call cannot
      // cause a null invocation.
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if (handler != null)
      {
          handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // protobuf-net creates the holder in extensionObject when createIfMissing is true. Otherwise
      // it returns the stored value, which stays null until unknown fields are read or an
      // extension is requested.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
