/*
 * Declares protobuf-net contracts for the virtual synchrony test service's status reports. VsStat
 * is the top-level report: a list of per-service VsServiceStat entries plus network performance.
 * Each VsServiceStat names a process, group and service by raw byte ids and carries a
 * configuration and a VsPerf sample, which in turn holds token and message performance and a CPU
 * usage figure. Unset or null fields are skipped on the wire, Specified flags expose presence, and
 * each value setter raises PropertyChanged.
 */
using Pb.CmnSys.VirtualSynchronyTest;
namespace Pb.CmnServ {
  namespace TestServ {
    #region Messages
    /// <summary>
    /// One performance sample; the token part, message part and CPU figure are independent, and any
    /// of them may be absent.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"VsPerf")]
    public class VsPerf : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      private VsTokenPerf _token_perf = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public VsTokenPerf token_perf {
        get { return _token_perf; }
        set { _token_perf = value; OnPropertyChanged("token_perf"); }
      }
      private VsMessagePerf _message_perf = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public VsMessagePerf message_perf {
        get { return _message_perf; }
        set { _message_perf = value; OnPropertyChanged("message_perf"); }
      }
      /// <summary>
      /// Nullable so that an unreported figure differs from a reported zero, though the getter
      /// returns 0 for both.
      /// </summary>
      private float? _cpu_usage = null;
      /// <summary>
      /// FixedSize always writes four bytes, so 0.5 and 12.75 take the same space, unlike the
      /// varint fields elsewhere.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cpu_usage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float cpu_usage {
        get { return _cpu_usage ?? default(float); }
        set { _cpu_usage = value; OnPropertyChanged("cpu_usage"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool cpu_usageSpecified {
        get { return _cpu_usage != null; }
        // True on an unset value pins 0.0 so it is written; false on a set value clears it; other
        // requests are ignored.
        set { if (value == (_cpu_usage == null)) _cpu_usage = value ? this.cpu_usage : (float?)null; }
      }
      private bool ShouldSerializecpu_usage() { return cpu_usageSpecified; }
      private void Resetcpu_usage() { cpu_usageSpecified = false; }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Status for one service instance: three raw byte identifiers plus optional configuration and
    /// performance data, each present or absent on its own.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"VsServiceStat")]
    public class VsServiceStat : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      /// <summary>
      /// The setter keeps the caller's array reference; null means field 1 is absent.
      /// </summary>
      private byte[] _process_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"process_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] process_id
      {
        get { return _process_id ?? null; }
        set { _process_id = value; OnPropertyChanged("process_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool process_idSpecified
      {
        get { return _process_id != null; }
        set { if (value == (_process_id == null)) _process_id = value ? this.process_id : null; }
      }
      private bool ShouldSerializeprocess_id() { return process_idSpecified; }
      private void Resetprocess_id() { process_idSpecified = false; }

      private byte[] _group_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] group_id
      {
        get { return _group_id ?? null; }
        set { _group_id = value; OnPropertyChanged("group_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool group_idSpecified
      {
        get { return _group_id != null; }
        set { if (value == (_group_id == null)) _group_id = value ? this.group_id : null; }
      }
      private bool ShouldSerializegroup_id() { return group_idSpecified; }
      private void Resetgroup_id() { group_idSpecified = false; }

      private byte[] _service_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"service_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] service_id
      {
        get { return _service_id ?? null; }
        set { _service_id = value; OnPropertyChanged("service_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool service_idSpecified
      {
        get { return _service_id != null; }
        set { if (value == (_service_id == null)) _service_id = value ? this.service_id : null; }
      }
      private bool ShouldSerializeservice_id() { return service_idSpecified; }
      private void Resetservice_id() { service_idSpecified = false; }

      private VsConfiguration _configuration = null;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"configuration", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public VsConfiguration configuration
      {
        get { return _configuration; }
        set { _configuration = value; OnPropertyChanged("configuration"); }
      }

      /// <summary>
      /// Embeds the VsPerf contract declared above, so each per-service entry carries the same
      /// sample layout.
      /// </summary>
      private VsPerf _performance_data = null;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"performance_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public VsPerf performance_data
      {
        get { return _performance_data; }
        set { _performance_data = value; OnPropertyChanged("performance_data"); }
      }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Top-level report that gathers every service entry together with network-wide performance.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"VsStat")]
    public class VsStat : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      /// <summary>
      /// Repeated field 1, one entry per service. The list is never null and never replaced;
      /// decoding appends into it, an empty list writes nothing, and adding entries raises no
      /// PropertyChanged.
      /// </summary>
      private readonly global::System.Collections.Generic.List<VsServiceStat> _service_stat = new global::System.Collections.Generic.List<VsServiceStat>();
      [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"service_stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<VsServiceStat> service_stat
      {
        get { return _service_stat; }
      }
  
      /// <summary>
      /// Nested message in field 2; null means absent and it is skipped on writing.
      /// </summary>
      private VsNetworkPerf _network_perf = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"network_perf", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public VsNetworkPerf network_perf
      {
        get { return _network_perf; }
        set { _network_perf = value; OnPropertyChanged("network_perf"); }
      }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    #endregion
  }
}
