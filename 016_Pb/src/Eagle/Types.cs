using System;
using ProtoBuf;

namespace Pb.Eagle
{
  #region Rect

  /// <summary>
  /// Integer rectangle with four optional edges, each written to the wire only when it has been
  /// set.
  /// </summary>
  [Serializable, ProtoContract(Name = @"Rect")]
  public class Rect : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null backing field marks an edge as absent, which keeps an unset edge distinct from an
    /// edge explicitly set to 0.
    /// </summary>
    private uint? _left;
    private uint? _top;
    private uint? _right;
    private uint? _bottom;

    /// <summary>
    /// TwosComplement writes the uint as a varint, so small edge values take fewer bytes than large
    /// ones.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"left", DataFormat = DataFormat.TwosComplement)]
    public uint left
    {
      // An absent edge reads as 0, so callers cannot tell unset from zero through this property
      // and must check leftSpecified.
      get { return _left ?? default(uint); }
      set
      {
        // Any assignment, including 0, makes the field present, so it will be serialized from then
        // on.
        _left = value;
        OnPropertyChanged("left");
      }
    }

    /// <summary>
    /// Hidden from XmlSerializer and property grids, so only the protobuf presence logic and code
    /// see this flag.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool leftSpecified
    {
      get { return _left != null; }
      // The assignment runs only when the flag would change state. Setting true on an absent edge
      // stores this.left, which is 0, so the edge becomes present with value 0. Setting false on a
      // present 5 stores null, and left then reads 0. Setting true on a present 5 leaves it as is.
      // This setter does not raise PropertyChanged.
      set { if (value == (_left == null))_left = value ? this.left : (uint?)null; }
    }

    /// <summary>
    /// protobuf-net finds this method by its name pattern and skips writing left when it returns
    /// false.
    /// </summary>
    private bool ShouldSerializeleft() { return leftSpecified; }
    /// <summary>
    /// Clears presence through leftSpecified, so the edge reads as 0 again and is not written.
    /// </summary>
    private void Resetleft() { leftSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name = @"top", DataFormat = DataFormat.TwosComplement)]
    public uint top
    {
      get { return _top ?? default(uint); }
      set
      {
        _top = value;
        OnPropertyChanged("top");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool topSpecified
    {
      get { return _top != null; }
      // Follows the same presence rules as leftSpecified, applied to the top edge.
      set { if (value == (_top == null))_top = value ? this.top : (uint?)null; }
    }

    private bool ShouldSerializetop() { return topSpecified; }
    private void Resettop() { topSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name = @"right", DataFormat = DataFormat.TwosComplement)]
    public uint right
    {
      get { return _right ?? default(uint); }
      set
      {
        _right = value;
        OnPropertyChanged("right");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool rightSpecified
    {
      get { return _right != null; }
      set { if (value == (_right == null))_right = value ? this.right : (uint?)null; }
    }

    private bool ShouldSerializeright() { return rightSpecified; }
    private void Resetright() { rightSpecified = false; }

    [ProtoMember(4, IsRequired = false, Name = @"bottom", DataFormat = DataFormat.TwosComplement)]
    public uint bottom
    {
      get { return _bottom ?? default(uint); }
      set
      {
        _bottom = value;
        OnPropertyChanged("bottom");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool bottomSpecified
    {
      get { return _bottom != null; }
      set { if (value == (_bottom == null))_bottom = value ? this.bottom : (uint?)null; }
    }

    private bool ShouldSerializebottom() { return bottomSpecified; }
    private void Resetbottom() { bottomSpecified = false; }

    /// <summary>
    /// Raised by each value setter after the new value is stored, with the property name as text.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers the event is null, and this check skips raising it.
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Starts null and is created only when protobuf-net asks with createIfMissing set. It keeps
    /// unknown fields so they can be written back out.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit implementation, so the extension store is reachable only through the IExtensible
    /// interface.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion

  #region RectF

  /// <summary>
  /// Float rectangle with the same optional-edge and presence rules as Rect, using single-precision
  /// values.
  /// </summary>
  [Serializable, ProtoContract(Name = @"RectF")]
  public class RectF : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private float? _left;
    private float? _top;
    private float? _right;
    private float? _bottom;

    /// <summary>
    /// FixedSize stores each float as four bytes instead of a varint.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"left", DataFormat = DataFormat.FixedSize)]
    public float left
    {
      // An absent edge reads as 0f, which is the same value an explicit zero returns.
      get { return _left ?? default(float); }
      set
      {
        _left = value;
        OnPropertyChanged("left");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool leftSpecified
    {
      get { return _left != null; }
      set { if (value == (_left == null))_left = value ? this.left : (float?)null; }
    }

    private bool ShouldSerializeleft() { return leftSpecified; }
    private void Resetleft() { leftSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name = @"top", DataFormat = DataFormat.FixedSize)]
    public float top
    {
      get { return _top ?? default(float); }
      set
      {
        _top = value;
        OnPropertyChanged("top");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool topSpecified
    {
      get { return _top != null; }
      set { if (value == (_top == null))_top = value ? this.top : (float?)null; }
    }

    private bool ShouldSerializetop() { return topSpecified; }
    private void Resettop() { topSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name = @"right", DataFormat = DataFormat.FixedSize)]
    public float right
    {
      get { return _right ?? default(float); }
      set
      {
        _right = value;
        OnPropertyChanged("right");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool rightSpecified
    {
      get { return _right != null; }
      set { if (value == (_right == null))_right = value ? this.right : (float?)null; }
    }

    private bool ShouldSerializeright() { return rightSpecified; }
    private void Resetright() { rightSpecified = false; }

    [ProtoMember(4, IsRequired = false, Name = @"bottom", DataFormat = DataFormat.FixedSize)]
    public float bottom
    {
      get { return _bottom ?? default(float); }
      set
      {
        _bottom = value;
        OnPropertyChanged("bottom");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool bottomSpecified
    {
      get { return _bottom != null; }
      set { if (value == (_bottom == null))_bottom = value ? this.bottom : (float?)null; }
    }

    private bool ShouldSerializebottom() { return bottomSpecified; }
    private void Resetbottom() { bottomSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion

  #region QuadF

  /// <summary>
  /// Quadrilateral made of four Point references. Absence here is a null reference, not a Specified
  /// flag.
  /// </summary>
  [Serializable, ProtoContract(Name = @"QuadF")]
  public class QuadF : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null point is treated as absent, and protobuf-net does not write null references.
    /// </summary>
    private Point _a = null;
    
    /// <summary>
    /// DefaultValue(null) tells component-model tools that null is the default state of this
    /// property.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"a", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Point a
    {
      get { return _a; }
      // The setter stores the caller's Point reference. Later edits to that point's x or y raise
      // events on the Point itself, not on this QuadF.
      set { _a = value;
      OnPropertyChanged("a"); }
    }

    private Point _b = null;
    
    [ProtoMember(2, IsRequired = false, Name = @"b", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Point b
    {
      get { return _b; }
      set { _b = value;
      OnPropertyChanged("b"); }
    }

    private Point _c = null;
    
    [ProtoMember(3, IsRequired = false, Name = @"c", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Point c
    {
      get { return _c; }
      set { _c = value;
      OnPropertyChanged("c"); }
    }

    private Point _d = null;
    
    [ProtoMember(4, IsRequired = false, Name = @"d", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Point d
    {
      get { return _d; }
      set { _d = value;
      OnPropertyChanged("d"); }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

}

  #endregion

  #region Point

  /// <summary>
  /// A 2D float point with optional x and y. Each coordinate uses a nullable backing field and a
  /// Specified flag, like RectF.
  /// </summary>
  [Serializable, ProtoContract(Name = @"Point")]
  public class Point : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private float? _x;
    private float? _y;

    [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set
      {
        _x = value;
        OnPropertyChanged("x");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      // Setting xSpecified to true on an absent x makes it present as 0f. Setting it to false
      // clears x so it is not written.
      set { if (value == (_x == null))_x = value ? this.x : (float?)null; }
    }

    private bool ShouldSerializex() { return xSpecified; }
    private void Resetx() { xSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set
      {
        _y = value;
        OnPropertyChanged("y");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      // The same presence toggle as xSpecified, applied to y.
      set { if (value == (_y == null))_y = value ? this.y : (float?)null; }
    }

    private bool ShouldSerializey() { return ySpecified; }
    private void Resety() { ySpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion

  #region Pbkdf2Params

  /// <summary>
  /// PBKDF2 settings: hash algorithm, salt text, HMAC length and iteration count. Each field is
  /// optional on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name = @"Pbkdf2Params")]
  public class Pbkdf2Params : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The enum is nullable so that an unset algorithm can fall back to a default without storing
    /// one.
    /// </summary>
    private HashingAlgorithm? _algo;
    private string _salt;
    private uint? _hmacLength;
    private ulong? _numIters;

    [ProtoMember(1, IsRequired = false, Name = @"algo", DataFormat = DataFormat.TwosComplement)]
    public HashingAlgorithm algo
    {
      // When no algorithm is set, the getter reports SHA256 but nothing is written. Callers must
      // check algoSpecified to tell a default from an explicit choice.
      get { return _algo ?? HashingAlgorithm.HASHING_ALGORITHM_SHA256; }
      set
      {
        _algo = value;
        OnPropertyChanged("algo");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool algoSpecified
    {
      get { return _algo != null; }
      // Setting algoSpecified to true while unset stores HASHING_ALGORITHM_SHA256 explicitly, so
      // it will be serialized from then on.
      set { if (value == (_algo == null))_algo = value ? this.algo : (HashingAlgorithm?)null; }
    }

    private bool ShouldSerializealgo() { return algoSpecified; }
    private void Resetalgo() { algoSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name = @"salt", DataFormat = DataFormat.Default)]
    public string salt
    {
      // An unset salt reads as an empty string. Assigning "" makes the field present, and
      // assigning null makes it absent again.
      get { return _salt ?? ""; }
      set
      {
        _salt = value;
        OnPropertyChanged("salt");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool saltSpecified
    {
      get { return _salt != null; }
      // Setting true on an absent salt stores "", so an empty salt is then written. Setting false
      // drops the stored string.
      set { if (value == (_salt == null))_salt = value ? this.salt : (string)null; }
    }

    private bool ShouldSerializesalt() { return saltSpecified; }
    private void Resetsalt() { saltSpecified = false; }

    [ProtoMember(3, IsRequired = false, Name = @"hmacLength", DataFormat = DataFormat.TwosComplement)]
    public uint hmacLength
    {
      // An unset length reads as 0. This class does not check the range of the value.
      get { return _hmacLength ?? default(uint); }
      set
      {
        _hmacLength = value;
        OnPropertyChanged("hmacLength");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool hmacLengthSpecified
    {
      get { return _hmacLength != null; }
      set { if (value == (_hmacLength == null))_hmacLength = value ? this.hmacLength : (uint?)null; }
    }

    private bool ShouldSerializehmacLength() { return hmacLengthSpecified; }
    private void ResethmacLength() { hmacLengthSpecified = false; }

    /// <summary>
    /// A 64-bit varint. An unset count reads as 0, and nothing here stops a zero iteration count.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = @"numIters", DataFormat = DataFormat.TwosComplement)]
    public ulong numIters
    {
      get { return _numIters ?? default(ulong); }
      set
      {
        _numIters = value;
        OnPropertyChanged("numIters");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool numItersSpecified
    {
      get { return _numIters != null; }
      set { if (value == (_numIters == null))_numIters = value ? this.numIters : (ulong?)null; }
    }

    private bool ShouldSerializenumIters() { return numItersSpecified; }
    private void ResetnumIters() { numItersSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion

  #region Pbkdf2Data

  /// <summary>
  /// A PBKDF2 result: the parameters used, paired with the derived HMAC string.
  /// </summary>
  [Serializable, ProtoContract(Name = @"Pbkdf2Data")]
  public class Pbkdf2Data : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pbkdf2Params _params = null;
    
    /// <summary>
    /// The @ prefix lets the C# keyword serve as the property name. The wire name stays "params".
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"params", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pbkdf2Params @params
    {
      // Returns null when no parameters were set, because there is no fallback object.
      get { return _params; }
      set { _params = value;
      OnPropertyChanged("params"); }
    }

    private string _hmac;
    
    [ProtoMember(2, IsRequired = false, Name = @"hmac", DataFormat = DataFormat.Default)]
    public string hmac
    {
      // An unset HMAC reads as an empty string. Use hmacSpecified to tell that case from an
      // explicit "".
      get { return _hmac ?? ""; }
      set
      {
        _hmac = value;
        OnPropertyChanged("hmac");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool hmacSpecified
    {
      get { return _hmac != null; }
      set { if (value == (_hmac == null))_hmac = value ? this.hmac : (string)null; }
    }

    private bool ShouldSerializehmac() { return hmacSpecified; }
    private void Resethmac() { hmacSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion

  #region SecureString

  /// <summary>
  /// Wraps one optional byte array named enc_data. This class does not encrypt or decrypt anything.
  /// </summary>
  [Serializable, ProtoContract(Name = @"SecureString")]
  public class SecureString : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The setter keeps the caller's array reference, so later changes to that array show up here
    /// and in any later serialization.
    /// </summary>
    private byte[] _enc_data = null;
    
    [ProtoMember(1, IsRequired = false, Name = @"enc_data", DataFormat = DataFormat.Default)]
    public byte[] enc_data
    {
      // Unlike the string fields, an unset payload reads as null, not as an empty value.
      get { return _enc_data ?? null; }
      set { _enc_data = value;
      OnPropertyChanged("enc_data"); }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool enc_dataSpecified
    {
      get { return _enc_data != null; }
      // Setting true while the payload is null assigns this.enc_data, which is still null, so the
      // field stays absent. Presence can only come from assigning an array. Setting false drops
      // the array.
      set { if (value == (_enc_data == null))_enc_data = value ? this.enc_data : (byte[])null; }
    }

    private bool ShouldSerializeenc_data() { return enc_dataSpecified; }
    private void Resetenc_data() { enc_dataSpecified = false; }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion

  #region RangeUint

  /// <summary>
  /// A pair of optional 64-bit unsigned bounds. No ordering between lower and upper is checked
  /// here.
  /// </summary>
  [Serializable, ProtoContract(Name = @"RangeUint")]
  public class RangeUint : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private ulong? _lower;
    private ulong? _upper;

    [ProtoMember(1, IsRequired = false, Name = @"lower", DataFormat = DataFormat.TwosComplement)]
    public ulong lower
    {
      // An unset bound reads as 0, so an unset lower bound and a lower bound of 0 look the same
      // without lowerSpecified.
      get { return _lower ?? default(ulong); }
      set
      {
        _lower = value;
        OnPropertyChanged("lower");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool lowerSpecified
    {
      get { return _lower != null; }
      set { if (value == (_lower == null))_lower = value ? this.lower : (ulong?)null; }
    }

    private bool ShouldSerializelower() { return lowerSpecified; }
    private void Resetlower() { lowerSpecified = false; }

    [ProtoMember(2, IsRequired = false, Name = @"upper", DataFormat = DataFormat.TwosComplement)]
    public ulong upper
    {
      // An unset upper bound also reads as 0, not as ulong.MaxValue, so check upperSpecified
      // before treating it as a limit.
      get { return _upper ?? default(ulong); }
      set
      {
        _upper = value;
        OnPropertyChanged("upper");
      }
    }

    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool upperSpecified
    {
      get { return _upper != null; }
      set { if (value == (_upper == null))_upper = value ? this.upper : (ulong?)null; }
    }

    private bool ShouldSerializeupper() { return upperSpecified; }
    private void Resetupper() { upperSpecified = false; }

    /// <summary>
    /// Raised only by the lower and upper setters. Changing lowerSpecified or upperSpecified does
    /// not raise it.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null)
      {
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Keeps any undeclared fields read from the wire, the same way as in the other classes in this
    /// namespace.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  #endregion
}
