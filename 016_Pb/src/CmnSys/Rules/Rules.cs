/*
 * Protobuf-net message that collects Rule messages in repeated tag 1. The list is exposed through
 * a getter-only property, exists from construction and is filled in place during deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rules")]
  public class Rules : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Entries keep wire or insertion order. List changes raise no PropertyChanged, since nothing
    /// in this class calls OnPropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Rules.Rule> _rules = new global::System.Collections.Generic.List<Pb.CmnSys.Rules.Rule>();
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"rules", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Rules.Rule> rules
    {
      get { return _rules; }
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = this.PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
