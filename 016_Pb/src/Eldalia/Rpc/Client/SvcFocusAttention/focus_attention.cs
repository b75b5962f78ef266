/*
 * Declares three protobuf-net message contracts: two requests that each carry an optional
 * session_id byte array, and one response that carries an optional int error. Each optional value
 * sits in a nullable or reference backing field, and null means absent. The Specified property and
 * the ShouldSerialize method both test that null state, so protobuf-net writes a field only when
 * it holds a value. Every value setter raises PropertyChanged, and each instance keeps unknown
 * wire fields in its own extension object.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::System.Linq;
using global::ProtoBuf;
namespace Pb.Rpc.Client.SvcFocusAttention
{
    
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ActivationReq")]
  public class ActivationReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    /// <summary>
    /// Null marks the id as absent. An empty array is non-null, so it counts as present and is
    /// written as a zero-length field 1.
    /// </summary>
    private byte[] _session_id;
    /// <summary>
    /// Identifies the activated Client session. Value is copied from Connect response datagram.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session_id")]
    public byte[] session_id
    {
      get => _session_id;
      set { _session_id = value; OnPropertyChanged("session_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get => _session_id != null;
      // The setter acts only when the flag disagrees with the current null test. Setting false on
      // a present array clears it to null. Setting true on an absent array assigns back the
      // getter's result, which is null, so the id stays absent and the flag still reads false.
      // Neither path raises PropertyChanged.
      set { if (value == (_session_id == null)) _session_id = value ? this.session_id : (byte[])null; }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention and writes field 1 only when it returns
    /// true. The Reset method below clears the field through the Specified setter.
    /// </summary>
    private bool ShouldSerializesession_id() => session_idSpecified;
    private void Resetsession_id() => session_idSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Handlers receive the property name as a plain string, so the literal passed by each
        // setter must match the property name for bindings to refresh.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    /// <summary>
    /// Unknown fields read from the wire are kept in extensionObject, which is created on demand
    /// when createIfMissing is true, so re-serializing the message keeps them.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ActivationRsp")]
  public class ActivationRsp : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    private int? _error;
    /// <summary>
    /// TwosComplement is the plain int32 varint: an error of 5 takes one byte, and any negative
    /// error takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // An absent error reads as 0, so check errorSpecified to tell "not sent" from an explicit 0.
      get => _error ?? default;
      set { _error = value; OnPropertyChanged("error"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      // Setting true on an absent error stores 0 through the getter default, which makes an
      // explicit 0 present. Setting false clears it to null.
      set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
    }
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"DeactivationReq")]
  public class DeactivationReq : global::ProtoBuf.IExtensible
    , INotifyPropertyChanged  {
    
    private byte[] _session_id;
    /// <summary>
    /// Identifies the deactivated Client session. Value is copied from Connect response datagram.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session_id")]
    public byte[] session_id
    {
      get => _session_id;
      set { _session_id = value; OnPropertyChanged("session_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
      get => _session_id != null;
      set { if (value == (_session_id == null)) _session_id = value ? this.session_id : (byte[])null; }
    }
    private bool ShouldSerializesession_id() => session_idSpecified;
    private void Resetsession_id() => session_idSpecified = false;
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }   
    }
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
