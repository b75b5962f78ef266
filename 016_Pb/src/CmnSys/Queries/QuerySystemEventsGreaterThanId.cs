/*
 * Describes a request for system events as a protobuf-net message, resuming from an optional
 * QueryContinuableState with optional link mode flags and an include-linked-events switch. Scalars
 * keep presence in nullable fields, so absent ones read as 0 or false and are not serialized. The
 * continuable state is a nested message that is left out while null. Each setter raises
 * PropertyChanged, and the Specified setters raise nothing.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QuerySystemEventsGreaterThanId")]
  public class QuerySystemEventsGreaterThanId : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Holds per-server state as nested QueryContinuableServerState entries. A null value means the
    /// field is absent.
    /// </summary>
    private QueryContinuableState _continuable_state = null;
    [ProtoMember(1, IsRequired = false, Name = @"continuable_state", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public QueryContinuableState continuable_state
    {
      get => _continuable_state;
      set
      {
        _continuable_state = value;
        OnPropertyChanged("continuable_state");
      }
    }

    private uint? _link_mode_flags;
    [ProtoMember(2, IsRequired = false, Name = @"link_mode_flags", DataFormat = DataFormat.TwosComplement)]
    public uint link_mode_flags
    {
      // An absent value reads as 0, the same as an explicit 0. Use link_mode_flagsSpecified to
      // tell them apart.
      get => _link_mode_flags ?? default(uint);
      set
      {
        _link_mode_flags = value;
        OnPropertyChanged("link_mode_flags");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool link_mode_flagsSpecified
    {
      get => _link_mode_flags != null;
      set
      {
        // Only a change of presence acts: marking unset flags as specified stores and sends 0, and
        // clearing them drops the value.
        if (value == (_link_mode_flags == null)) _link_mode_flags = value ? this.link_mode_flags : (uint?)null;
      }
    }
    private bool ShouldSerializelink_mode_flags() => link_mode_flagsSpecified;
    private void Resetlink_mode_flags() => link_mode_flagsSpecified = false;

    private bool? _b_include_linked_events;
    [ProtoMember(3, IsRequired = false, Name = @"b_include_linked_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool b_include_linked_events
    {
      // An absent value reads as false, so an explicit false is only sent once it is set or marked
      // specified.
      get => _b_include_linked_events ?? default(bool);
      set
      {
        _b_include_linked_events = value;
        OnPropertyChanged("b_include_linked_events");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool b_include_linked_eventsSpecified
    {
      get => _b_include_linked_events != null;
      set
      {
        // Marking an unset value as specified stores false so it is written. Clearing it discards
        // the value.
        if (value == (_b_include_linked_events == null)) _b_include_linked_events = value ? this.b_include_linked_events : (bool?)null;
      }
    }
    private bool ShouldSerializeb_include_linked_events() => b_include_linked_eventsSpecified;
    private void Resetb_include_linked_events() => b_include_linked_eventsSpecified = false;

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
