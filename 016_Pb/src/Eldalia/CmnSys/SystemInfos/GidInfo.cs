/*
 * Holds a Gid paired with a name as a protobuf-net message, and each setter raises
 * PropertyChanged. A null backing field means the name is absent: it then reads as an empty string
 * and is not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace Pb.CmnSys.SystemInfos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GidInfo")]
    public partial class GidInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private Gid _gid;
        
        /// <summary>
        /// Field 1. Null means absent, and DefaultValue(null) keeps it off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        private string _name;
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Acts only when the requested state differs from the current one. True on an absent
            // name stores an empty string, and false clears it to null. Both assign the field
            // directly, so no PropertyChanged is raised.
            set { if (value == (_name == null)) _name = value ? this.name : (string) null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write field 2. An
        /// explicitly set empty string is therefore still sent.
        /// </summary>
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
