/*
 * Holds one server's position in a resumable query as a protobuf-net message, made of an optional
 * server Gid and an optional 64-bit max event id. The id keeps presence in a nullable backing
 * field, so an unset id reads as 0 but is not written to the wire. Fields the class does not know
 * are kept in the extension object and written back out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryContinuableServerState")]
  public class QueryContinuableServerState : IExtensible, INotifyPropertyChanged
  {
    private Pb.CmnSys.Gid _server_gid = null;
    [ProtoMember(1, IsRequired = false, Name = @"server_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Gid server_gid
    {
      get => _server_gid;
      set
      {
        _server_gid = value;
        OnPropertyChanged("server_gid");
      }
    }

    private long? _max_event_id;
    /// <summary>
    /// ZigZag keeps small negative values short on the wire (-1 is written as 1, 1 as 2), so peers
    /// must use the same format for this field number.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"max_event_id", DataFormat = DataFormat.ZigZag)]
    public long max_event_id
    {
      get => _max_event_id ?? default(long);
      set
      {
        _max_event_id = value;
        OnPropertyChanged("max_event_id");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool max_event_idSpecified
    {
      get => _max_event_id != null;
      set
      {
        // Acts only when presence changes: marking a null id as specified stores the getter's 0 so
        // it gets sent, and clearing it drops the stored value. No PropertyChanged is raised here.
        if (value == (_max_event_id == null)) _max_event_id = value ? this.max_event_id : (long?)null;
      }
    }
    private bool ShouldSerializemax_event_id() => max_event_idSpecified;
    private void Resetmax_event_id() => max_event_idSpecified = false;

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
