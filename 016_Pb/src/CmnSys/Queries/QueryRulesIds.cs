/*
 * Lists rule ids as raw byte arrays in a protobuf-net message. Each array is one length-delimited
 * bytes entry, kept in order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryRulesIds")]
  public class QueryRulesIds : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly list filled in place. Entries are not copied or checked, so duplicates and empty
    /// arrays are sent as they are.
    /// </summary>
    private readonly List<byte[]> _rule_ids = new List<byte[]>();
    [ProtoMember(1, Name = @"rule_ids", DataFormat = DataFormat.Default)]
    public List<byte[]> rule_ids => _rule_ids;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
