/*
 * Defines a protobuf-net message with no fields. It serializes to an empty payload unless unknown
 * fields were kept in its extension object, so only the message itself carries meaning.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryRulesAll")]
  public class QueryRulesAll : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields read from the wire are stored here and written back, so a round trip through
    /// this class keeps them.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
