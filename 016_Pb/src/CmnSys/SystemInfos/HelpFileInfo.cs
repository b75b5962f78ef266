/*
 * Carries help file metadata as a protocol buffer message: a repeated list of locale strings, a
 * version message and an application type. The locale list is created once and only filled in
 * place, and version uses null for absence. app_type keeps a nullable value, so an unset type
 * reads as APPLICATION_TYPE_UNKNOWN while app_typeSpecified reports whether it was set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using Pb.Eagle;
using System.Xml;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
  [global::System.Serializable, ProtoContract(Name=@"HelpFileInfo")]
  public partial class HelpFileInfo : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly, so deserialization and callers append to the same list; edits to it raise no
    /// PropertyChanged.
    /// </summary>
    private readonly List<string> _locales = new List<string>();
    private global::Pb.Eagle.Version _version;
    private global::Pb.Eagle.ApplicationType? _app_type;
    private IExtension extensionObject;

    public HelpFileInfo() {}
  
    [ProtoMember(1, Name=@"locales", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> locales
    {
      get { return _locales; }
    }
  
    /// <summary>
    /// Null means field 2 is absent and is not written.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.Eagle.Version version
    {
      get { return _version; }
      set
      {
       _version = value;
       OnPropertyChanged("version");
      }
    }
  
    [ProtoMember(3, IsRequired = false, Name=@"app_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.Eagle.ApplicationType app_type
    {
      get { return _app_type ?? global::Pb.Eagle.ApplicationType.APPLICATION_TYPE_UNKNOWN; }
      set { _app_type = value; 
      OnPropertyChanged("app_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool app_typeSpecified { 
      get { return _app_type != null; }
      // Setting true while absent records APPLICATION_TYPE_UNKNOWN as an explicit value; setting
      // false while present clears it; other requests do nothing.
      set { if (value == (_app_type==null)) _app_type = value ? this.app_type : (global::Pb.Eagle.ApplicationType?)null; }
    }
    private bool ShouldSerializeapp_type() { return app_typeSpecified; }
    private void Resetapp_type() { app_typeSpecified = false; }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
