/*
 * Protobuf-net message that pairs an EventStateDesc query with an optional unsigned result. Each
 * setter raises PropertyChanged, and wire fields with undeclared tags are kept in the extension
 * object so they survive a read-and-write round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Pb.CmnSys.Rules
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventStateResult")]
  public class EventStateResult : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Rules.EventStateDesc _query_param = null;
    /// <summary>
    /// Null means the result was never set or read, and the getter then reports 0, so presence must
    /// be checked through resultSpecified rather than the value.
    /// </summary>
    private uint? _result = null;
    private IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"query_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Rules.EventStateDesc query_param
    {
      get { return _query_param; }
      set { _query_param = value;  this.OnPropertyChanged("query_param"); }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result
    {
      get { return _result ?? default(uint); }
      set { _result = value;  this.OnPropertyChanged("result"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool resultSpecified
    {
      get { return _result != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's 0 and makes it serializable, and setting false clears it; the
      // field is assigned directly, so no PropertyChanged fires.
      set { if (value == (_result == null)) _result = value ? this.result : (uint?)null; }
    }
    private bool ShouldSerializeresult() { return resultSpecified; }
    private void Resetresult() { resultSpecified = false; }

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
