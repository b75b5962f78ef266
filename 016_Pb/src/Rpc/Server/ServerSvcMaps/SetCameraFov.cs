/*
 * Defines a protobuf-net message that sets the field of view for one device. It holds an optional
 * gid (field 1) and four optional doubles: rotation, width, height and distance (fields 2 to 5).
 * Each double is stored in a nullable backing field, so "never set" stays distinct from 0.0. The
 * matching Specified property, ShouldSerialize method and Reset method all act on that nullable.
 * Every value setter marks its field present and raises PropertyChanged. SetRemoteCameraFovReq
 * carries a list of these messages.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraFov")]
  public class SetCameraFov : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null gid is the declared default and is left out of the encoded message.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return _rotation != null; }
      set
      {
        // This changes anything only when the requested state differs from the current one. For
        // example, with _rotation null, setting the flag to true stores this.rotation, which
        // returns 0.0, so the field becomes present with 0.0. With _rotation at 12.5, setting the
        // flag to false makes it null. A repeated or unchanged setting leaves the field as it is
        // and raises no event.
        if(value == (_rotation== null))
        {
          _rotation = value ? this.rotation : (double?)null;
        }
      }
    }
    /// <summary>
    /// protobuf-net finds this method by name and writes rotation only when it returns true, so an
    /// explicitly set 0.0 is still sent while an unset rotation is omitted.
    /// </summary>
    private bool ShouldSerializerotation() { return rotationSpecified; }
    /// <summary>
    /// Clearing through the flag drops the value back to absent, so the getter then returns 0.0
    /// again.
    /// </summary>
    private void Resetrotation() { rotationSpecified = false; }
    private double? _rotation = default(double?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double rotation
    {
      // An absent rotation reads back as 0.0, the same as an explicit 0.0; only rotationSpecified
      // tells the two apart.
      get { return _rotation ?? default(double); }
      // Any assignment, even of 0.0 or of the current value, marks the field present and raises
      // PropertyChanged.
      set { _rotation = value; OnPropertyChanged("rotation"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      set
      {
        // Uses the same pattern as rotationSpecified for width, field 3: turning it on while unset
        // stores 0.0, and turning it off clears it.
        if(value == (_width== null))
        {
          _width = value ? this.width : (double?)null;
        }
      }
    }
    private bool ShouldSerializewidth() { return widthSpecified; }
    private void Resetwidth() { widthSpecified = false; }
    private double? _width = default(double?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double width
    {
      get { return _width ?? default(double); }
      set { _width = value; OnPropertyChanged("width"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      set
      {
        // Uses the same pattern for height, field 4: only a change of state has any effect.
        if(value == (_height== null))
        {
          _height = value ? this.height : (double?)null;
        }
      }
    }
    private bool ShouldSerializeheight() { return heightSpecified; }
    private void Resetheight() { heightSpecified = false; }
    private double? _height = default(double?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double height
    {
      get { return _height ?? default(double); }
      set { _height = value; OnPropertyChanged("height"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool distanceSpecified
    {
      get { return _distance != null; }
      set
      {
        // Uses the same pattern for distance, field 5: clearing makes the getter return 0.0 and
        // keeps the field out of the encoded output.
        if(value == (_distance== null))
        {
          _distance = value ? this.distance : (double?)null;
        }
      }
    }
    private bool ShouldSerializedistance() { return distanceSpecified; }
    private void Resetdistance() { distanceSpecified = false; }
    private double? _distance = default(double?);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double distance
    {
      get { return _distance ?? default(double); }
      set { _distance = value; OnPropertyChanged("distance"); }
    }

    /// <summary>
    /// Keeps fields whose numbers this class does not declare, so that they round-trip. It is
    /// created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Every value setter calls this with its property name, even when the value has not changed.
    /// No event is raised if no handler is attached.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }

}
