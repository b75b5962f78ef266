/*
 * Defines a protobuf-net message with no fields, so it serializes to an empty payload unless
 * unknown fields were kept in its extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QuerySystemEventsActive")]
  public class QuerySystemEventsActive : IExtensible, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Stores unknown fields read from the wire so a round trip keeps them.
    /// </summary>
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
