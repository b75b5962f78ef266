/*
 * Defines three protobuf-net message contracts for a debug report: a name/value header pair,
 * options choosing whether to gather all config logs and dumps, and post options that add a url, a
 * header list and a job configuration to those same two flags. Each optional scalar sits in a
 * nullable backing field, so "never set" stays distinct from an empty or false value. Getters hide
 * that difference, while the Specified, ShouldSerialize and Reset members expose it to serializers
 * so unset fields are skipped. Property setters raise PropertyChanged, and unknown wire fields are
 * kept in a per-instance extension object.
 */
namespace Pb.CmnSys.DebugReport {
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"HttpHeader")]
  public class HttpHeader : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private string _name = null;
    private string _val = null;
    private ProtoBuf.IExtension extensionObject;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as "", so callers must check nameSpecified to tell "absent" from "sent
      // empty".
      get { return _name ?? "";}
      // Assigning null here clears the field, which makes nameSpecified false, and still raises
      // PropertyChanged.
      set {_name = value; OnPropertyChanged("name");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Only a change of state writes the field. Setting true while _name is null stores
      // this.name, which is "", so the field becomes present but empty. Setting false while _name
      // is "x" stores null. Other cases do nothing. The field is written directly, so no
      // PropertyChanged is raised.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    /// <summary>
    /// These private methods follow the ShouldSerialize/Reset naming pattern that protobuf-net and
    /// System.ComponentModel look up by name, so the field is written only when it was set.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = ProtoBuf.DataFormat.Default)]
    public string val
    {
      get { return _val ?? "";}
      set {_val = value; OnPropertyChanged("val");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool valSpecified
    {
      get { return _val != null; }
      set { if (value == (_val == null)) _val = value ? this.val : null; }
    }
    private bool ShouldSerializeval() { return valSpecified; }
    private void Resetval() { valSpecified = false; }
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The string passed in is the property's literal name, so listeners can match it against
		/// the property they bind to.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
			
		}
    /// <summary>
    /// Explicit interface implementation. Extension storage is created lazily, and only when the
    /// caller passes createIfMissing as true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"DebugReportOptions")]
  public class DebugReportOptions : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// default(bool?) is null, which means "not specified" rather than false.
    /// </summary>
    private bool? _gather_all_config_logs = default(bool?);
    private bool? _gather_dumps = default(bool?);
    private ProtoBuf.IExtension extensionObject;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gather_all_config_logs", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool gather_all_config_logs
    {
      // Unset reads as false, the same as an explicit false, so gather_all_config_logsSpecified is
      // the only way to tell them apart.
      get { return _gather_all_config_logs ?? false;}
      set {_gather_all_config_logs = value; OnPropertyChanged("gather_all_config_logs");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gather_all_config_logsSpecified
    {
      get { return _gather_all_config_logs != null; }
      // The (bool?) cast gives both branches of the conditional one type. Setting true while unset
      // stores false, because the getter returns false for null.
      set { if (value == (_gather_all_config_logs == null)) _gather_all_config_logs = value ? this.gather_all_config_logs : (bool?)null; }
    }
    private bool ShouldSerializegather_all_config_logs() { return gather_all_config_logsSpecified; }
    private void Resetgather_all_config_logs() { gather_all_config_logsSpecified = false; }

    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gather_dumps", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool gather_dumps
    {
      get { return _gather_dumps ?? false;}
      set {_gather_dumps = value; OnPropertyChanged("gather_dumps");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gather_dumpsSpecified
    {
      get { return _gather_dumps != null; }
      set { if (value == (_gather_dumps == null)) _gather_dumps = value ? this.gather_dumps : (bool?)null; }
    }
    private bool ShouldSerializegather_dumps() { return gather_dumpsSpecified; }
    private void Resetgather_dumps() { gather_dumpsSpecified = false; }
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
			
		}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The two flags use field numbers 3 and 4 here but 1 and 2 in DebugReportOptions. Bytes of one
  /// message therefore do not decode as the other with the flags intact.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"DebugReportPostOptions")]
  public class DebugReportPostOptions : ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private string _url = null;
    /// <summary>
    /// The list is readonly and has no setter, so it is never null. Deserialization adds items to
    /// this same instance.
    /// </summary>
    private readonly System.Collections.Generic.List<HttpHeader> _headers = new System.Collections.Generic.List<HttpHeader>();
    private bool? _gather_all_config_logs = default(bool?);
    private bool? _gather_dumps = default(bool?);
    private Pb.CmnSys.Jobs.JobCfg _job_cfg = null;
    private ProtoBuf.IExtension extensionObject;
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = ProtoBuf.DataFormat.Default)]
    public string url
    {
      get { return _url ?? "";}
      set {_url = value; OnPropertyChanged("url");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool urlSpecified
    {
      get { return _url != null; }
      set { if (value == (_url == null)) _url = value ? this.url : null; }
    }
    private bool ShouldSerializeurl() { return urlSpecified; }
    private void Reseturl() { urlSpecified = false; }

    /// <summary>
    /// A repeated field has no Specified pair. An empty list writes nothing, and reading back
    /// yields an empty list rather than null.
    /// </summary>
    [ProtoBuf.ProtoMember(2, Name=@"headers", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<HttpHeader> headers
    {
      get { return _headers; }
    }
  
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gather_all_config_logs", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool gather_all_config_logs
    {
      get { return _gather_all_config_logs ?? false;}
      set {_gather_all_config_logs = value; OnPropertyChanged("gather_all_config_logs");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gather_all_config_logsSpecified
    {
      get { return _gather_all_config_logs != null; }
      set { if (value == (_gather_all_config_logs == null)) _gather_all_config_logs = value ? this.gather_all_config_logs : (bool?)null; }
    }
    private bool ShouldSerializegather_all_config_logs() { return gather_all_config_logsSpecified; }
    private void Resetgather_all_config_logs() { gather_all_config_logsSpecified = false; }

    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gather_dumps", DataFormat = ProtoBuf.DataFormat.Default)]
    public bool gather_dumps
    {
      get { return _gather_dumps ?? false;}
      set {_gather_dumps = value; OnPropertyChanged("gather_dumps");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gather_dumpsSpecified
    {
      get { return _gather_dumps != null; }
      set { if (value == (_gather_dumps == null)) _gather_dumps = value ? this.gather_dumps : (bool?)null; }
    }
    private bool ShouldSerializegather_dumps() { return gather_dumpsSpecified; }
    private void Resetgather_dumps() { gather_dumpsSpecified = false; }

    /// <summary>
    /// Unlike the strings, this getter returns null when unset. DefaultValue(null) marks null as
    /// the default, so an absent job_cfg is omitted.
    /// </summary>
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"job_cfg", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Jobs.JobCfg job_cfg
    {
      get { return _job_cfg;}
      set {_job_cfg = value; OnPropertyChanged("job_cfg");}
    }
		/// <summary>
		/// Each contract class declares its own event and raiser. A subscription on one message
		/// does not see changes made in messages nested inside it, such as headers or job_cfg.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
			
		}
    /// <summary>
    /// Holds fields read under numbers this contract does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
