/*
 * Defines a protobuf-net message that sets the location of one device. It holds an optional gid
 * (field 1) and optional latitude, longitude and altitude doubles (fields 2 to 4). Each coordinate
 * uses a nullable backing field, so an unset coordinate is distinct from 0.0. The Specified
 * property, ShouldSerialize method and Reset method for each coordinate all read or clear that
 * nullable. SetRemoteCameraLocationReq carries a list of these messages.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraLocation")]
  public class SetCameraLocation : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null gid is the declared default and is not written.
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
    public bool latitudeSpecified
    {
      get { return _latitude != null; }
      set
      {
        // This acts only on a change of state. For example, with _latitude null, setting the flag
        // to true stores this.latitude, which is 0.0, so a latitude of 0.0 is then sent. With a
        // latitude present, setting the flag to false makes it null again. This setter raises no
        // PropertyChanged.
        if(value == (_latitude== null))
        {
          _latitude = value ? this.latitude : (double?)null;
        }
      }
    }
    /// <summary>
    /// protobuf-net calls this by name, so latitude is written only when present; an explicit 0.0
    /// is written, while an absent latitude is not.
    /// </summary>
    private bool ShouldSerializelatitude() { return latitudeSpecified; }
    private void Resetlatitude() { latitudeSpecified = false; }
    private double? _latitude = default(double?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double latitude
    {
      // An absent latitude reads as 0.0, so only latitudeSpecified tells an unset coordinate from
      // a real zero.
      get { return _latitude ?? default(double); }
      set { _latitude = value; OnPropertyChanged("latitude"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool longitudeSpecified
    {
      get { return _longitude != null; }
      set
      {
        // Uses the same state-change rule for longitude, field 3.
        if(value == (_longitude== null))
        {
          _longitude = value ? this.longitude : (double?)null;
        }
      }
    }
    private bool ShouldSerializelongitude() { return longitudeSpecified; }
    private void Resetlongitude() { longitudeSpecified = false; }
    private double? _longitude = default(double?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double longitude
    {
      get { return _longitude ?? default(double); }
      set { _longitude = value; OnPropertyChanged("longitude"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool altitudeSpecified
    {
      get { return _altitude != null; }
      set
      {
        // Uses the same state-change rule for altitude, field 4: turning it on while unset stores
        // 0.0.
        if(value == (_altitude== null))
        {
          _altitude = value ? this.altitude : (double?)null;
        }
      }
    }
    private bool ShouldSerializealtitude() { return altitudeSpecified; }
    private void Resetaltitude() { altitudeSpecified = false; }
    private double? _altitude = default(double?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double altitude
    {
      get { return _altitude ?? default(double); }
      // Assigning any value, including 0.0, marks altitude present and raises PropertyChanged.
      set { _altitude = value; OnPropertyChanged("altitude"); }
    }

    /// <summary>
    /// Holds any undeclared fields read during decoding, so they can be written back out.
    /// Extensible.GetExtensionObject allocates this only when createIfMissing is true.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }

}
