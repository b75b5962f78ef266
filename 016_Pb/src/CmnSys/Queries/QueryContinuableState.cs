/*
 * Bundles the resumable state of a query as a protobuf-net message holding a repeated list of
 * QueryContinuableServerState entries, with unknown fields kept through the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryContinuableState")]
  public class QueryContinuableState : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net appends decoded entries to it and
    /// callers fill it in place. Adding or removing entries raises no PropertyChanged.
    /// </summary>
    private readonly List<QueryContinuableServerState> _server_max_event_ids = new List<QueryContinuableServerState>();
    [ProtoMember(1, Name = @"server_max_event_ids", DataFormat = DataFormat.Default)]
    public List<QueryContinuableServerState> server_max_event_ids => _server_max_event_ids;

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
