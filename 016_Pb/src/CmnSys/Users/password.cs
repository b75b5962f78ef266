/*
 * Defines two protocol buffer messages for stored password material: PasswordLegacySha1 with only
 * a hash, and PasswordSalted with a hash, a salt and an iteration count. Each field keeps a
 * nullable backing value with a Specified flag and a ShouldSerialize/Reset pair, so only fields
 * actually set are written. Neither class computes or checks a hash; they only hold and carry the
 * bytes and raise PropertyChanged when a property is assigned.
 */
namespace Pb.CmnSys.Users
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PasswordLegacySha1")]
  public class PasswordLegacySha1 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _hash;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] hash
    {
      // Reads null when unset, since default(byte[]) is null; an empty array is present and is
      // written as field 1.
      get { return _hash ?? default(byte[]); }
      set { _hash = value; OnPropertyChanged("hash"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hashSpecified
    {
      get { return _hash != null; }
      // Changes state only when the flag differs. True cannot produce an array here because the
      // getter yields null, so the hash must be assigned through the property.
      set { if (value == (_hash == null)) _hash = value ? this.hash : (byte[])null; }
    }
    private bool ShouldSerializehash() { return hashSpecified; }
    private void Resethash() { hashSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net creates the extension store on demand when createIfMissing is true and uses it
    /// to keep unrecognized fields across a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace Pb.CmnSys.Users
{
  /// <summary>
  /// The three fields are independent, so a message can carry a hash without a salt or an iteration
  /// count; nothing here requires that they be set together.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PasswordSalted")]
  public class PasswordSalted : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _hash;
    private byte[] _salt;
    private uint? _iterations;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] hash
    {
      get { return _hash ?? default(byte[]); }
      set { _hash = value; OnPropertyChanged("hash"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hashSpecified
    {
      get { return _hash != null; }
      set { if (value == (_hash == null)) _hash = value ? this.hash : (byte[])null; }
    }
    private bool ShouldSerializehash() { return hashSpecified; }
    private void Resethash() { hashSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"salt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] salt
    {
      get { return _salt ?? default(byte[]); }
      // Follows the same rules as hash: null when unset, and setting saltSpecified to true leaves
      // it null.
      set { _salt = value; OnPropertyChanged("salt"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool saltSpecified
    {
      get { return _salt != null; }
      set { if (value == (_salt == null)) _salt = value ? this.salt : (byte[])null; }
    }
    private bool ShouldSerializesalt() { return saltSpecified; }
    private void Resetsalt() { saltSpecified = false; }

    /// <summary>
    /// FixedSize writes the iteration count as a 4-byte fixed32; for example, 10000 takes 4 bytes
    /// where a varint would take 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iterations", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint iterations
    {
      // Unset reads as 0, which can be told apart from an explicit 0 only through
      // iterationsSpecified.
      get { return _iterations ?? default(uint); }
      set { _iterations = value; OnPropertyChanged("iterations"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool iterationsSpecified
    {
      get { return _iterations != null; }
      // True on an unset count stores an explicit 0, which is then serialized as field 3.
      set { if (value == (_iterations == null)) _iterations = value ? this.iterations : (uint?)null; }
    }
    private bool ShouldSerializeiterations() { return iterationsSpecified; }
    private void Resetiterations() { iterationsSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
