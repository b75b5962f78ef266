/*
 * Holds one rule condition as a protobuf-net message: a list of RuleParam entries under field 1
 * and an optional signed integer type under field 2. The type keeps its presence in a nullable
 * field, so typeSpecified, ShouldSerializetype and Resettype decide whether it is written. Only
 * the type setter raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Rules {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleCondition")]
  public class RuleCondition : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly and created up front, so params is never null and edits made through the list raise
    /// no event.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam> _params = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam>();
    [global::ProtoBuf.ProtoMember(1, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleParam> @params
    {
      get { return _params; }
    }

    /// <summary>
    /// TwosComplement writes a negative type such as -1 as a ten-byte varint, while 1 takes a
    /// single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get {return _type ?? default(int);}
      set
      {
        _type = value;
        OnPropertyChanged(nameof(type));
      }        
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Setting true on an unset type stores 0 and makes it present; setting false nulls it.
      // Neither raises PropertyChanged.
      set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private int? _type;
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
