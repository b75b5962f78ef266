// Wire contracts for the per-format image metadata (MetaDataImg tags 100 to 109) and the audio metadata (MetaData), named by the existing contracts and
// interfaces but declared nowhere. No file reads or writes a field of them, so they declare none:
// every field they receive is kept in the extension object and written back unchanged.
namespace Pb.Media
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgRaw")]
  public class MetaDataImgRaw : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgRaw() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgLossless")]
  public class MetaDataImgLossless : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgLossless() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgJp2k")]
  public class MetaDataImgJp2k : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgJp2k() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgJpeg")]
  public class MetaDataImgJpeg : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgJpeg() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgPng")]
  public class MetaDataImgPng : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgPng() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgMpeg4")]
  public class MetaDataImgMpeg4 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgMpeg4() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgH264")]
  public class MetaDataImgH264 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgH264() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgVC1")]
  public class MetaDataImgVC1 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgVC1() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgMosaic")]
  public class MetaDataImgMosaic : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgMosaic() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataImgH265")]
  public class MetaDataImgH265 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataImgH265() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MetaDataAud")]
  public class MetaDataAud : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MetaDataAud() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
