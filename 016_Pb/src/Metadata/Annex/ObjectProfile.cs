/*
 * Gathers what is known about one object into a protobuf-net message that nests a Classification
 * and a list of ObjectPart messages alongside ids, timestamps and a list of anomalous behaviours.
 * Scalar fields sit in nullable backing fields so absence survives a round trip. Their getters
 * return 0 or an empty string, and the Specified, ShouldSerialize and Reset members expose and
 * clear presence. Both lists are created with the object and only exposed, so callers and the
 * deserializer fill them in place. Value setters raise PropertyChanged, and unknown wire fields go
 * into the extension object.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectProfile")]
  public class ObjectProfile : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Null until set; id then reads 0, so use idSpecified to tell a missing id from id 0.
    /// </summary>
    private ulong? _id;
    /// <summary>
    /// Nested message held by reference with no Specified pair: null means no classification, and
    /// the serializer skips it then.
    /// </summary>
    private Classification _classification;
    /// <summary>
    /// The first-seen and last-seen times are set independently, and no code here compares them.
    /// </summary>
    private ulong? _time_first_seen_ms;

    private ulong? _time_last_seen_ms;
    /// <summary>
    /// Null means absent; the getter turns that into an empty string, and assigning null through
    /// the setter clears presence again.
    /// </summary>
    private string _generator_id;
    private ulong? _periodic_profile_time_ms;

    #endregion

    #region Public members

    #region id
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong id
    {
      get { return _id ?? default(ulong); }
      set
      {
        _id = value;
        OnPropertyChanged("id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set
      {
          if((value == (_id == null)))
          {
            _id = value ? this.id : default(ulong?);
          }
      }
    }
    private bool ShouldSerializeid()
    {
        return idSpecified;
    }
    private void Resetid()
    {
        idSpecified = false;
    }
    #endregion

    #region classification
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"classification")]
    [global::System.ComponentModel.DefaultValue(default(Classification))]
    public Classification classification
    {
      get { return _classification; }
      set
      {
        _classification = value;
        OnPropertyChanged("classification");
      }
    }
    #endregion

    #region time_first_seen_ms
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_first_seen_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong time_first_seen_ms
    {
      get { return _time_first_seen_ms ?? default(ulong); }
      set
      {
        _time_first_seen_ms = value;
        OnPropertyChanged("time_first_seen_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_first_seen_msSpecified
    {
      get { return _time_first_seen_ms != null; }
      set
      {
          if((value == (_time_first_seen_ms == null)))
          {
            _time_first_seen_ms = value ? this.time_first_seen_ms : default(ulong?);
          }
      }
    }
    private bool ShouldSerializetime_first_seen_ms()
    {
        return time_first_seen_msSpecified;
    }
    private void Resettime_first_seen_ms()
    {
        time_first_seen_msSpecified = false;
    }
    #endregion

    #region time_last_seen_ms
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_last_seen_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong time_last_seen_ms
    {
      get { return _time_last_seen_ms ?? default(ulong); }
      set
      {
        _time_last_seen_ms = value;
        OnPropertyChanged("time_last_seen_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_last_seen_msSpecified
    {
      get { return _time_last_seen_ms != null; }
      set
      {
          if((value == (_time_last_seen_ms == null)))
          {
            _time_last_seen_ms = value ? this.time_last_seen_ms : default(ulong?);
          }
      }
    }
    private bool ShouldSerializetime_last_seen_ms()
    {
        return time_last_seen_msSpecified;
    }
    private void Resettime_last_seen_ms()
    {
        time_last_seen_msSpecified = false;
    }
    #endregion

    /// <summary>
    /// Readonly and created up front, so parts is never null. Items are added to this list
    /// directly, such edits raise no PropertyChanged, and an empty list writes nothing for tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObjectPart> _parts = new global::System.Collections.Generic.List<ObjectPart>();
    [global::ProtoBuf.ProtoMember(5, Name=@"parts")]
    public global::System.Collections.Generic.List<ObjectPart> parts
    {
      get { return _parts; }
    }

    #region generator_id
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"generator_id")]
    [global::System.ComponentModel.DefaultValue(default(string))]
    public string generator_id
    {
      // Example: before any set, generator_id reads an empty string and generator_idSpecified is
      // false; after generator_id = "a" both change; after generator_id = null the getter again
      // returns an empty string and presence is off.
      get { return _generator_id ?? ""; }
      set
      {
        _generator_id = value;
        OnPropertyChanged("generator_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generator_idSpecified
    {
      get { return _generator_id != null; }
      set
      {
          // Switching presence on for a missing id stores the getter's empty string, so it is then
          // written as a present field; switching it off drops the stored text.
          if((value == (_generator_id == null)))
          {
            _generator_id = value ? this.generator_id : default(string);
          }
      }
    }
    private bool ShouldSerializegenerator_id()
    {
        return generator_idSpecified;
    }
    private void Resetgenerator_id()
    {
        generator_idSpecified = false;
    }
    #endregion

    /// <summary>
    /// Elements keep their order and duplicates and are encoded under repeated tag 7 with the
    /// TwosComplement data format.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AnomalousBehavior> _anomalous_behaviors = new global::System.Collections.Generic.List<AnomalousBehavior>();
    [global::ProtoBuf.ProtoMember(7, Name=@"anomalous_behaviors", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<AnomalousBehavior> anomalous_behaviors
    {
      get { return _anomalous_behaviors; }
    }

    #region periodic_profile_time_ms
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"periodic_profile_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong periodic_profile_time_ms
    {
      // Absent reads as 0, like the other millisecond fields; periodic_profile_time_msSpecified
      // shows whether a value was set.
      get { return _periodic_profile_time_ms ?? default(ulong); }
      set
      {
        _periodic_profile_time_ms = value;
        OnPropertyChanged("periodic_profile_time_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool periodic_profile_time_msSpecified
    {
      get { return _periodic_profile_time_ms != null; }
      set
      {
          if((value == (_periodic_profile_time_ms == null)))
          {
            _periodic_profile_time_ms = value ? this.periodic_profile_time_ms : default(ulong?);
          }
      }
    }
    private bool ShouldSerializeperiodic_profile_time_ms()
    {
        return periodic_profile_time_msSpecified;
    }
    private void Resetperiodic_profile_time_ms()
    {
        periodic_profile_time_msSpecified = false;
    }
    #endregion

    /// <summary>
    /// Raised from the value setters only; list edits, Specified switches and changes inside the
    /// nested Classification or parts don't fire it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Created on demand to hold fields with tags this class doesn't declare, so they are written
    /// back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
