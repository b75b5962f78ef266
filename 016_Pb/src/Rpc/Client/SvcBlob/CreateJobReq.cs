/*
 * Request message that creates a job, with an optional path string under field 1 and an optional
 * JobCfg message under field 2, both serialized by protobuf-net. The path uses a nullable string
 * whose Specified flag and by-name ShouldSerialize and Reset hooks track whether it is set.
 * job_cfg has no flag, so null alone marks it as absent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcBlob
{
  [Serializable]
  [ProtoContract(Name="CreateJobReq")]
  public class CreateJobReq : IExtensible, INotifyPropertyChanged
  {
    private string _path;
    [ProtoMember(1, IsRequired = false, Name="path", DataFormat = DataFormat.Default)]
    public string path
    {
      get { return _path ?? ""; }
      set { _path = value; OnPropertyChanged("path"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pathSpecified
    {
      get { return _path != null; }
      set { if (value == (_path== null)) _path = value ? path : null; }
    }

    private bool ShouldSerializepath() { return pathSpecified; }
    private void Resetpath() { pathSpecified = false; }

    /// <summary>
    /// A null job_cfg is left off the wire and comes back as null after a round trip.
    /// </summary>
    private Pb.CmnSys.Jobs.JobCfg _job_cfg;
    [ProtoMember(2, IsRequired = false, Name="job_cfg", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public Pb.CmnSys.Jobs.JobCfg job_cfg
    {
      get { return _job_cfg; }
      set { _job_cfg = value; OnPropertyChanged("job_cfg"); }
    }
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
