/*
 * Deactivation response with one optional 32-bit error code under protobuf field 1. A nullable int
 * keeps unset apart from 0, and errorSpecified reports whether a value is held. protobuf-net calls
 * the ShouldSerialize and Reset hooks by name to write or clear it.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcFocusAttention
{
  [Serializable]
  [ProtoContract(Name="DeactivationRsp")]
  public class DeactivationRsp : IExtensible, INotifyPropertyChanged
  {
    private int? _error;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative code such as -1 takes ten bytes on the
    /// wire.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name="error", DataFormat = DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set { if (value == (_error== null)) _error = value ? error : (int?)null; }
    }

    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
     => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
  }

}
