/*
 * Holds one protobuf-net message with an id, a behaviour value and a start and end time in
 * milliseconds, and raises PropertyChanged whenever one of its value setters runs. Each numeric
 * field lives in a nullable backing field, so the object can tell "never set" apart from "set to
 * zero". The getters hide that by returning 0, while the paired Specified, ShouldSerialize and
 * Reset members expose and clear presence. Fields with unknown tags met while reading are kept in
 * the extension object so they can be written back out.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalousPeriod")]
  public class AnomalousPeriod : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Null means the id was never set or was cleared; the getter then yields 0, so presence must
    /// be read from idSpecified.
    /// </summary>
    private ulong? _id;
    /// <summary>
    /// Not nullable and with no Specified pair: it holds default(AnomalousBehavior) until assigned,
    /// which is also the value the DefaultValue attribute below names.
    /// </summary>
    private AnomalousBehavior _anomalous_behavior;
    private ulong? _start_time_ms;

    private ulong? _end_time_ms;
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
        // Any assignment, even 0 or the current value, marks the field present and raises
        // PropertyChanged; there is no equality check.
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
          // Acts only when the requested state differs from the current one: true while null
          // stores the getter's 0, and false while set drops the value; neither path raises
          // PropertyChanged.
          if((value == (_id == null)))
          {
            _id = value ? this.id : default(ulong?);
          }
      }
    }
    /// <summary>
    /// The serializer looks this up by name to decide whether tag 1 is written, so an unset id is
    /// left off the wire rather than sent as 0.
    /// </summary>
    private bool ShouldSerializeid()
    {
        return idSpecified;
    }
    private void Resetid()
    {
        idSpecified = false;
    }
    #endregion

    #region anomalous_behavior
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anomalous_behavior")]
    [global::System.ComponentModel.DefaultValue(default(AnomalousBehavior))]
    public AnomalousBehavior anomalous_behavior
    {
      get { return _anomalous_behavior; }
      set
      {
        _anomalous_behavior = value;
        OnPropertyChanged("anomalous_behavior");
      }
    }
    #endregion

    #region start_time_ms
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong start_time_ms
    {
      get { return _start_time_ms ?? default(ulong); }
      set
      {
        _start_time_ms = value;
        OnPropertyChanged("start_time_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_time_msSpecified
    {
      get { return _start_time_ms != null; }
      set
      {
          if((value == (_start_time_ms == null)))
          {
            _start_time_ms = value ? this.start_time_ms : default(ulong?);
          }
      }
    }
    private bool ShouldSerializestart_time_ms()
    {
        return start_time_msSpecified;
    }
    private void Resetstart_time_ms()
    {
        start_time_msSpecified = false;
    }
    #endregion

    #region end_time_ms
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"end_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong end_time_ms
    {
      get { return _end_time_ms ?? default(ulong); }
      set
      {
        _end_time_ms = value;
        OnPropertyChanged("end_time_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool end_time_msSpecified
    {
      get { return _end_time_ms != null; }
      set
      {
          if((value == (_end_time_ms == null)))
          {
            _end_time_ms = value ? this.end_time_ms : default(ulong?);
          }
      }
    }
    private bool ShouldSerializeend_time_ms()
    {
        return end_time_msSpecified;
    }
    private void Resetend_time_ms()
    {
        end_time_msSpecified = false;
    }
    #endregion

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; holds fields
    /// with undeclared tags so a read followed by a write keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
