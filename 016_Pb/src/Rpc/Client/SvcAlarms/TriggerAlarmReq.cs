/*
 * Request message for triggering an alarm, serialized by protobuf-net. It carries an optional
 * byte-array id, an optional notes string and an optional 64-bit timestamp under field numbers 1
 * to 3. Each field keeps a nullable backing value, so an unset field differs from one holding a
 * default. The matching Specified flag, and the ShouldSerialize and Reset methods that
 * protobuf-net finds by name, read and clear that state. Setters raise PropertyChanged, and the
 * extension object keeps unknown fields across a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcAlarms
{
  [Serializable]
  [ProtoContract(Name="TriggerAlarmReq")]
  public class TriggerAlarmReq : IExtensible, INotifyPropertyChanged
  {
    private byte[] _alarm_id;
    [ProtoMember(1, IsRequired = false, Name="alarm_id", DataFormat = DataFormat.Default)]
    public byte[] alarm_id
    {
      get { return _alarm_id ?? null; }
      set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified
    {
      get { return _alarm_id != null; }
      // Acts only when the requested state differs from the current one, and writes the backing
      // field directly, so no PropertyChanged is raised.
      set { if (value == (_alarm_id== null)) _alarm_id = value ? alarm_id : null; }
    }

    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private string _notes;
    [ProtoMember(2, IsRequired = false, Name="notes", DataFormat = DataFormat.Default)]
    public string notes
    {
      get { return _notes ?? ""; }
      set { _notes = value; OnPropertyChanged("notes"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool notesSpecified
    {
      get { return _notes != null; }
      // An unset notes reads as "", so setting notesSpecified true stores that "" and an empty
      // string goes on the wire.
      set { if (value == (_notes== null)) _notes = value ? notes : null; }
    }

    private bool ShouldSerializenotes() { return notesSpecified; }
    private void Resetnotes() { notesSpecified = false; }

    private long? _timestamp;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative timestamp such as -1 takes ten bytes.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name="timestamp", DataFormat = DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp ?? default(long); }
      // Assigning 0 still makes timestampSpecified true, so an explicit 0 is sent while an unset
      // value is not.
      set { _timestamp = value; OnPropertyChanged("timestamp"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp== null)) _timestamp = value ? timestamp : (long?)null; }
    }

    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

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
