/*
 * Declares three protobuf-net message contracts that follow one pattern. Each optional number sits
 * in a nullable backing field, and its public property reads the type's default when nothing was
 * assigned. A Specified flag plus ShouldSerialize and Reset methods let the serializer write only
 * fields that were actually set. The device and level references are plain references marked
 * DefaultValue(null), so leaving them null omits them from the output. Value setters raise
 * PropertyChanged, and each class keeps an extension object for fields its contract does not
 * declare.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Rpc.Svc.Client
{
  #region Messages

  /// <summary>
  /// Camera request addressed by device gid, with four optional doubles; the ProtoMember numbers 1
  /// to 5 are the wire tags, so changing them breaks compatibility with data already encoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetCameraFov")]
  public class SetCameraFov : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the gid is absent from the message.
    /// </summary>
    private CmnSys.Gid _device_gid;

    /// <summary>
    /// DefaultValue(null) marks null as the default, so an unset gid is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CmnSys.Gid device_gid {
      get { return _device_gid; }
      set
      {
        _device_gid = value;
        OnPropertyChanged("device_gid");
      }
    }

    /// <summary>
    /// Null means never assigned, which is kept distinct from an explicit 0.0.
    /// </summary>
    private double? _rotation;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double rotation
    {
      // Reads 0.0 when unset, so a caller that must tell "unset" from zero has to check
      // rotationSpecified instead.
      get { return _rotation ?? default(double); }
      set
      {
        // Any assignment, including 0.0, makes the field specified, so it will be written.
        _rotation = value;
        OnPropertyChanged("rotation");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return _rotation != null; }
      set
      {
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset field stores this.rotation, which is 0.0, and setting false clears it to null.
        // Example: unset, then set true gives 0.0; with 1.5 stored, set true again leaves 1.5.
        // This setter raises no PropertyChanged.
        if(value == (_rotation == null))
          _rotation = value ? this.rotation : (double?)null;
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether tag 2 is written.
    /// </summary>
    private bool ShouldSerializerotation()
    {
      return rotationSpecified;
    }

    /// <summary>
    /// Returns the field to the unset state by way of the Specified setter.
    /// </summary>
    private void Resetrotation()
    {
      rotationSpecified = false;
    }

    /// <summary>
    /// Same optional-double scheme as rotation, on tag 3.
    /// </summary>
    private double? _width;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double width
    {
      get { return _width ?? default(double); }
      set
      {
        _width = value;
        OnPropertyChanged("width");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      set
      {
        // Same state-change rule as rotationSpecified: true on unset stores 0.0, and false clears.
        if(value == (_width == null))
          _width = value ? this.width : (double?)null;
      }
    }

    private bool ShouldSerializewidth()
    {
      return widthSpecified;
    }

    private void Resetwidth()
    {
      widthSpecified = false;
    }

    /// <summary>
    /// Optional double on tag 4; unset reads 0.0.
    /// </summary>
    private double? _height;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double height
    {
      get { return _height ?? default(double); }
      set
      {
        _height = value;
        OnPropertyChanged("height");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      set
      {
        if(value == (_height == null))
          _height = value ? this.height : (double?)null;
      }
    }

    private bool ShouldSerializeheight()
    {
      return heightSpecified;
    }

    private void Resetheight()
    {
      heightSpecified = false;
    }

    /// <summary>
    /// Optional double on tag 5; unset reads 0.0.
    /// </summary>
    private double? _distance;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double distance
    {
      get { return _distance ?? default(double); }
      set
      {
        _distance = value;
        OnPropertyChanged("distance");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool distanceSpecified
    {
      get { return _distance != null; }
      set
      {
        if(value == (_distance == null))
          _distance = value ? this.distance : (double?)null;
      }
    }

    private bool ShouldSerializedistance()
    {
      return distanceSpecified;
    }

    private void Resetdistance()
    {
      distanceSpecified = false;
    }
    /// <summary>
    /// Holds fields read during deserialization that this contract does not declare, so they can be
    /// written back out; it stays null until needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event only when at least one handler is attached; it is virtual so subclasses can
    /// hook every change.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Explicit interface member; the Extensible helper returns the stored object, creates one
    /// through the ref field when createIfMissing is true, and otherwise may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Same layout as SetCameraFov: a gid on tag 1 and three optional doubles on tags 2 to 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SetCameraLocation")]
  public class SetCameraLocation : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private CmnSys.Gid _device_gid;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CmnSys.Gid device_gid {
      get { return _device_gid; }
      set
      {
        _device_gid = value;
        OnPropertyChanged("device_gid");
      }
    }

    private double? _latitude;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double latitude
    {
      // An unset latitude reads 0.0, the same as a real zero coordinate, so check
      // latitudeSpecified before trusting it.
      get { return _latitude ?? default(double); }
      set
      {
        _latitude = value;
        OnPropertyChanged("latitude");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool latitudeSpecified
    {
      get { return _latitude != null; }
      set
      {
        // True on an unset field stores 0.0; false clears it to null.
        if(value == (_latitude == null))
          _latitude = value ? this.latitude : (double?)null;
      }
    }

    private bool ShouldSerializelatitude()
    {
      return latitudeSpecified;
    }

    private void Resetlatitude()
    {
      latitudeSpecified = false;
    }

    private double? _longitude;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double longitude
    {
      // Same default-to-zero rule as latitude, on tag 3.
      get { return _longitude ?? default(double); }
      set
      {
        _longitude = value;
        OnPropertyChanged("longitude");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool longitudeSpecified
    {
      get { return _longitude != null; }
      set
      {
        if(value == (_longitude == null))
          _longitude = value ? this.longitude : (double?)null;
      }
    }

    private bool ShouldSerializelongitude()
    {
      return longitudeSpecified;
    }

    private void Resetlongitude()
    {
      longitudeSpecified = false;
    }

    private double? _altitude;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"altitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double altitude
    {
      // Optional double on tag 4; unset reads 0.0.
      get { return _altitude ?? default(double); }
      set
      {
        _altitude = value;
        OnPropertyChanged("altitude");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool altitudeSpecified
    {
      get { return _altitude != null; }
      set
      {
        if(value == (_altitude == null))
          _altitude = value ? this.altitude : (double?)null;
      }
    }

    private bool ShouldSerializealtitude()
    {
      return altitudeSpecified;
    }

    private void Resetaltitude()
    {
      altitudeSpecified = false;
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Pairs a Level message with an optional integer ordinal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuildingLevelInfo")]
  public class BuildingLevelInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means no level; with DefaultValue(null) it is omitted from the output.
    /// </summary>
    private Level _level;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Level level {
      get { return _level; }
      set
      {
        _level = value;
        OnPropertyChanged("level");
      }
    }

    private int? _ordinal;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ordinal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ordinal
    {
      // An unset ordinal reads 0, so ordinalSpecified tells it apart from a real 0.
      get { return _ordinal ?? default(int); }
      set
      {
        _ordinal = value;
        OnPropertyChanged("ordinal");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool ordinalSpecified
    {
      get { return _ordinal != null; }
      set
      {
        // Example: unset, then set true stores 0; set false drops any value back to null.
        if(value == (_ordinal == null))
          _ordinal = value ? this.ordinal : (int?)null;
      }
    }

    private bool ShouldSerializeordinal()
    {
      return ordinalSpecified;
    }

    private void Resetordinal()
    {
      ordinalSpecified = false;
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  #endregion

}
