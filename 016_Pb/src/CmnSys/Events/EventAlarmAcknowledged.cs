/*
 * Carries an alarm acknowledgement event as a protobuf-net message of five optional fields, and
 * every setter raises PropertyChanged so bound views can refresh. The id and nested message fields
 * treat null as absent, and protobuf-net leaves them out of the encoded output. The name string
 * keeps a null backing field so that an unset value can be told apart from an empty one. Fields
 * read from the wire that this class does not declare are held in an extension object and are
 * written back on re-encoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Legacy.Eagle;
using Pb.CmnSys.Alarms;

namespace Pb.CmnSys.Events
{

[Serializable, ProtoContract(Name=@"EventAlarmAcknowledged")]
public partial class EventAlarmAcknowledged : IExtensible, INotifyPropertyChanged
{
    private Uuid _alarm_id = null;
    [ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Uuid alarm_id
    {
        get { return _alarm_id; }
        set
        {
            _alarm_id = value;
            OnPropertyChanged("alarm_id");
        }
    }

    /// <summary>
    /// The getter hides null as "", so read alarm_nameSpecified rather than the value to learn
    /// whether the field was present. Assigning "" marks it present and it is written as an empty
    /// string, while a name never assigned is left out.
    /// </summary>
    private string _alarm_name;
    [ProtoMember(2, IsRequired = false, Name=@"alarm_name", DataFormat = DataFormat.Default)]
    public string alarm_name
    {
        get { return _alarm_name ?? ""; }
        set
        {
            _alarm_name = value;
            OnPropertyChanged("alarm_name");
        }
    }
    /// <summary>
    /// The setter acts only when the requested state differs from the current one. False clears the
    /// backing field to null. True on an unset field stores the getter's "", which makes the field
    /// present.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool alarm_nameSpecified { get { return _alarm_name != null; } set { if (value == (_alarm_name==null)) _alarm_name = value ? alarm_name : (string)null; } }
    private bool ShouldSerializealarm_name() { return alarm_nameSpecified; }
    private void Resetalarm_name() { alarm_nameSpecified = false; }

    private AlarmAcknowledge _alarm_acknowledge = null;
    [ProtoMember(3, IsRequired = false, Name=@"alarm_acknowledge", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AlarmAcknowledge alarm_acknowledge
    {
        get { return _alarm_acknowledge; }
        set
        {
            _alarm_acknowledge = value;
            OnPropertyChanged("alarm_acknowledge");
        }
    }

    private AlarmTrigger _alarm_trigger = null;
    [ProtoMember(4, IsRequired = false, Name=@"alarm_trigger", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AlarmTrigger alarm_trigger
    {
        get { return _alarm_trigger; }
        set
        {
            _alarm_trigger = value;
            OnPropertyChanged("alarm_trigger");
        }
    }

    private Uuid _root_alarm_id = null;
    [ProtoMember(5, IsRequired = false, Name=@"root_alarm_id", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Uuid root_alarm_id
    {
        get { return _root_alarm_id; }
        set
        {
            _root_alarm_id = value;
            OnPropertyChanged("root_alarm_id");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// The delegate is copied to a local before the null check, so a subscriber removed between the
    /// check and the call cannot cause a null invocation. Every assignment raises the event, even
    /// when the value is unchanged.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

     IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
}

}
