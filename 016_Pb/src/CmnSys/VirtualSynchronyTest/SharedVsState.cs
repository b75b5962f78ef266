/*
 * Carries a byte array and a string as a protobuf-net message with change notification. Both
 * members keep null to mean absent, and each member's Specified property and ShouldSerialize
 * method read that same field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.CmnSys.VirtualSynchronyTest
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SharedVsState")]
  public class SharedVsState : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Null means absent; the array is stored by reference, so changing its contents later raises
    /// no PropertyChanged.
    /// </summary>
    private byte[] _bitmap;

    
    private string _shared_string;
    private global::ProtoBuf.IExtension extensionObject;

    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bitmap", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] bitmap
    {
      // Unlike shared_string, this getter has no fallback and returns null when the field is
      // absent.
      get { return _bitmap; }
      set { this._bitmap = value; OnPropertyChanged("bitmap"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool bitmapSpecified
    {
      get { return _bitmap != null; }
      set
      {
        // Setting true while the field is absent assigns the getter's result, which is null, so
        // the field stays absent until an array is assigned.
        if (value == (_bitmap == null))
          _bitmap = value ? this.bitmap : (byte[])null;
      }
    }
    private bool ShouldSerializebitmap() { return bitmapSpecified; }
    private void Resetbitmap() { bitmapSpecified = false; }

    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shared_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string shared_string
    {
      // Reads "" when absent; shared_stringSpecified tells an explicit empty string apart from a
      // missing one.
      get { return _shared_string ?? ""; }
      set { this._shared_string = value; OnPropertyChanged("shared_string"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool shared_stringSpecified
    {
      get { return _shared_string != null; }
      set
      {
        // Setting true while the field is absent stores "", which makes an empty string present
        // and written.
        if (value == (_shared_string == null))
          _shared_string = value ? this.shared_string : (string)null;
      }
    }
    private bool ShouldSerializeshared_string() { return shared_stringSpecified; }
    private void Resetshared_string() { shared_stringSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName){
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Unknown fields read from the wire are kept here for re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
