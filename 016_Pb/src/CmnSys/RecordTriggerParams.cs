/*
 * Holds four optional recording-trigger settings as a protobuf-net message that also raises
 * PropertyChanged when a value is set. Each setting is kept in a nullable field: null means the
 * setting is absent, while the public property still reads as zero or false. The Specified
 * property, ShouldSerialize method and Reset method for a setting all read or clear that one
 * field, and protobuf-net uses them to decide whether to write the setting's tag.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordTriggerParams")]
  public class RecordTriggerParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Null means the value was never set or was cleared; an explicit 0 counts as present and is
    /// written.
    /// </summary>
    private long? _pre_post_record_time;
    
    private bool? _is_pre_post;
    
    private uint? _trigger_jiffy;
    
    private bool? _is_trigger_jiffy;
    private global::ProtoBuf.IExtension extensionObject;

    
    /// <summary>
    /// Tag 1 uses TwosComplement, which is a plain varint, so a negative time takes ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pre_post_record_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long pre_post_record_time
    {
      get { return _pre_post_record_time ?? (long)0; }
      set { this._pre_post_record_time = value; OnPropertyChanged("pre_post_record_time"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool pre_post_record_timeSpecified
    {
      get { return _pre_post_record_time != null; }
      set
      {
        // Acts only when presence would change. True on an absent field stores the getter's value
        // of 0, and false on a present field drops it; neither path raises PropertyChanged.
        if (value == (_pre_post_record_time == null))
          _pre_post_record_time = value ? this.pre_post_record_time : (long?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this for tag 1, and false skips the tag, so a setting left unset never
    /// appears in the output, not even as 0.
    /// </summary>
    private bool ShouldSerializepre_post_record_time() { return pre_post_record_timeSpecified; }
    /// <summary>
    /// Found by name and called to return the setting to the absent state, the same as setting
    /// Specified to false.
    /// </summary>
    private void Resetpre_post_record_time() { pre_post_record_timeSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "is_pre_post", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_pre_post
    {
      get { return _is_pre_post ?? (bool)false; }
      set { this._is_pre_post = value; OnPropertyChanged("is_pre_post"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool is_pre_postSpecified
    {
      get { return _is_pre_post != null; }
      set
      {
        if (value == (_is_pre_post == null))
          _is_pre_post = value ? this.is_pre_post : (bool?)null;
      }
    }
    private bool ShouldSerializeis_pre_post() { return is_pre_postSpecified; }
    private void Resetis_pre_post() { is_pre_postSpecified = false; }

    
    /// <summary>
    /// Tag 3 is an unsigned varint; for example, 300 encodes in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "trigger_jiffy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint trigger_jiffy
    {
      get { return _trigger_jiffy ?? (uint)0; }
      set { this._trigger_jiffy = value; OnPropertyChanged("trigger_jiffy"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool trigger_jiffySpecified
    {
      get { return _trigger_jiffy != null; }
      set
      {
        if (value == (_trigger_jiffy == null))
          _trigger_jiffy = value ? this.trigger_jiffy : (uint?)null;
      }
    }
    private bool ShouldSerializetrigger_jiffy() { return trigger_jiffySpecified; }
    private void Resettrigger_jiffy() { trigger_jiffySpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "is_trigger_jiffy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_trigger_jiffy
    {
      // Reads false both when the setting is absent and when it was set to false; use
      // is_trigger_jiffySpecified to tell the two apart.
      get { return _is_trigger_jiffy ?? (bool)false; }
      set { this._is_trigger_jiffy = value; OnPropertyChanged("is_trigger_jiffy"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool is_trigger_jiffySpecified
    {
      get { return _is_trigger_jiffy != null; }
      set
      {
        if (value == (_is_trigger_jiffy == null))
          _is_trigger_jiffy = value ? this.is_trigger_jiffy : (bool?)null;
      }
    }
    private bool ShouldSerializeis_trigger_jiffy() { return is_trigger_jiffySpecified; }
    private void Resetis_trigger_jiffy() { is_trigger_jiffySpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// The argument is the literal property name, so a listener given a mistyped name would update
    /// the wrong property.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps any fields read from the wire that this contract doesn't declare, so they can be
    /// written back out. The store is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
