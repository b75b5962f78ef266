/*
 * Marks motion starting on a device as a protobuf-net message holding only a device id (field 1)
 * and a device Gid (field 3). The id's nullable backing field and Specified flag keep unset
 * distinct from empty. Setters raise PropertyChanged, and unknown wire fields are kept in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceMotionStart")]
    public class EventDeviceMotionStart : IExtensible, INotifyPropertyChanged
    {
        public EventDeviceMotionStart() { }

        /// <summary>
        /// Null means absent, while the getter reports it as an empty string; device_idSpecified
        /// gives the real state.
        /// </summary>
        private string _device_id;
        [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // True on an absent id stores an empty string, and false on a present one nulls it.
            // Otherwise nothing changes, and no event is raised.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// Field 3 has no Specified flag, so a null Gid is simply not written.
        /// </summary>
        private Gid _device_gid;
        [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }
        private IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy avoids calling a delegate that another thread has just emptied.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
