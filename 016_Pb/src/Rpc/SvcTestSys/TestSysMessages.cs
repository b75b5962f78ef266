// Wire contracts for the ITestSys requests and replies, named by the existing contracts and
// interfaces but declared nowhere. No file reads or writes a field of them, so they declare none:
// every field they receive is kept in the extension object and written back unchanged.
namespace Pb.Rpc.SvcTestSys
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeQueryReq")]
  public class TimeQueryReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public TimeQueryReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeQueryRsp")]
  public class TimeQueryRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public TimeQueryRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetPacketLossReq")]
  public class SetPacketLossReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public SetPacketLossReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetPacketLossRsp")]
  public class SetPacketLossRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public SetPacketLossRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsGroupHostServicesReq")]
  public class GetVsGroupHostServicesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetVsGroupHostServicesReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsGroupHostServicesRsp")]
  public class GetVsGroupHostServicesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetVsGroupHostServicesRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsSyncedGroupHostServicesReq")]
  public class GetVsSyncedGroupHostServicesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetVsSyncedGroupHostServicesReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVsSyncedGroupHostServicesRsp")]
  public class GetVsSyncedGroupHostServicesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public GetVsSyncedGroupHostServicesRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartVsServiceReq")]
  public class StartVsServiceReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public StartVsServiceReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartVsServiceRsp")]
  public class StartVsServiceRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public StartVsServiceRsp() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StopVsServiceReq")]
  public class StopVsServiceReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public StopVsServiceReq() {}

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StopVsServiceRsp")]
  public class StopVsServiceRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public StopVsServiceRsp() {}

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
