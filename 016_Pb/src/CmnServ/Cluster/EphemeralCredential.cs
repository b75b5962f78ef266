/*
 * Describes a short-lived credential as a protobuf-net message: a numeric credential type, a
 * nested SrpParams message and an expiry in seconds. The two numeric fields carry Specified flags,
 * so an explicit 0 can be sent apart from an absent field. The nested message is present only when
 * non-null.
 */
namespace Pb.CmnServ.Cluster
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EphemeralCredential")]
  public class EphemeralCredential : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _credential_type;
    /// <summary>
    /// credential_type is a varint; a reader that lacks field 1 sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"credential_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint credential_type
    {
      get { return _credential_type ?? default; }
      set { _credential_type = value; OnPropertyChanged("credential_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool credential_typeSpecified
    {
      get { return _credential_type != null; }
      // Turning the flag on while unset stores 0 and makes it written; turning it off clears it.
      // Neither case raises PropertyChanged.
      set { if(value == (_credential_type == null)) _credential_type = value ? this.credential_type : (uint?)null; }
    }

    private bool ShouldSerializecredential_type() { return credential_typeSpecified; }
    private void Resetcredential_type() { credential_typeSpecified = false; }

    private Pb.Net.SrpParams _srp_params;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"srp_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.SrpParams srp_params
    {
      get { return _srp_params; }
      set { _srp_params = value; OnPropertyChanged("srp_params"); }
    }

    private ulong? _expiry_seconds;
    /// <summary>
    /// FixedSize makes this a fixed64 field, so every value takes 8 bytes on the wire. Changing the
    /// format changes the wire type and breaks existing readers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expiry_seconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong expiry_seconds
    {
      // An unset expiry reads as 0, so check expiry_secondsSpecified before treating 0 as a real
      // value.
      get { return _expiry_seconds ?? default; }
      set { _expiry_seconds = value; OnPropertyChanged("expiry_seconds"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expiry_secondsSpecified
    {
      get { return _expiry_seconds != null; }
      set { if(value == (_expiry_seconds == null)) _expiry_seconds = value ? this.expiry_seconds : (ulong?)null; }
    }

    private bool ShouldSerializeexpiry_seconds() { return expiry_secondsSpecified; }
    private void Resetexpiry_seconds() { expiry_secondsSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
