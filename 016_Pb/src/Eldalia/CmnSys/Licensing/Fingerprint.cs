/*
 * Holds an ordered list of CategoryEntry messages as repeated field 1; ServerFingerprint carries
 * it as its nested fingerprint. The list exists from construction, so entries is never null, and
 * an empty list writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"Fingerprint")]
  public class Fingerprint : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public Fingerprint() {}
    private readonly List<CategoryEntry> _entries = new List<CategoryEntry>();
    [ProtoMember(1, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CategoryEntry> entries
    {
      get { return _entries; }
    }
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing true, the store for unrecognised fields is created on first use; with
    /// false, the existing reference is returned and may be null.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
