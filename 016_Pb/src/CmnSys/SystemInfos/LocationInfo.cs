/*
 * Carries an optional latitude, longitude and altitude as three independent double fields under
 * tags 1 to 3 of a protobuf-net message. Each value sits in a nullable field so that a coordinate
 * of exactly 0 can be told apart from one never set. The getters read unset as 0, and the
 * Specified, ShouldSerialize and Reset members expose and clear presence. Setters raise
 * PropertyChanged; the Specified setters do not.
 */
namespace Pb.CmnSys.SystemInfos
{
[global::ProtoBuf.ProtoContract(Name = @"LocationInfo")]
[global::System.Serializable]
public class LocationInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
    public LocationInfo() {}
    
    /// <summary>
    /// No range check is made here, so any double, including NaN or values outside normal
    /// coordinate ranges, is stored and written as given.
    /// </summary>
    private double? _location_latitude;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"location_latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double location_latitude
    {
        // Example: a point on the equator set with location_latitude = 0 reads 0 with
        // location_latitudeSpecified true. A fresh instance also reads 0 but with the flag false,
        // so callers must check the flag before trusting a 0.
        get { return _location_latitude ?? default(double); }
        set { _location_latitude = value;
OnPropertyChanged("location_latitude");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool location_latitudeSpecified
    {
        get { return _location_latitude != null; }
        // Setting the flag true on an unset field stores 0.0 and marks it present, and setting it
        // false stores null. Each coordinate has its own flag, so one may be present while the
        // others are not.
        set { if(value == (_location_latitude==null)) { _location_latitude = value ? this.location_latitude : (double?)null; } }
    }

    /// <summary>
    /// protobuf-net writes tag 1 only when this returns true, so unset coordinates are left off the
    /// wire.
    /// </summary>
    private bool ShouldSerializelocation_latitude() { return location_latitudeSpecified; }
    private void Resetlocation_latitude() { location_latitudeSpecified = false; }

    private double? _location_longitude;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"location_longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double location_longitude
    {
        get { return _location_longitude ?? default(double); }
        set { _location_longitude = value;
OnPropertyChanged("location_longitude");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool location_longitudeSpecified
    {
        get { return _location_longitude != null; }
        set { if(value == (_location_longitude==null)) { _location_longitude = value ? this.location_longitude : (double?)null; } }
    }

    private bool ShouldSerializelocation_longitude() { return location_longitudeSpecified; }
    private void Resetlocation_longitude() { location_longitudeSpecified = false; }

    private double? _location_altitude;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"location_altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double location_altitude
    {
        get { return _location_altitude ?? default(double); }
        set { _location_altitude = value;
OnPropertyChanged("location_altitude");}
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool location_altitudeSpecified
    {
        get { return _location_altitude != null; }
        set { if(value == (_location_altitude==null)) { _location_altitude = value ? this.location_altitude : (double?)null; } }
    }

    private bool ShouldSerializelocation_altitude() { return location_altitudeSpecified; }
    private void Resetlocation_altitude() { location_altitudeSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
