/*
 * Response for protobuf-net pairing an optional error code (field 1) with the list of
 * OutdoorDevice entries (field 2). The code is stored as a nullable int, so "unset" is tracked
 * apart from 0. ShouldSerializeerror keeps an unset code off the wire, and errorSpecified is the
 * only way to tell the two cases apart.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"GetOutdoorDevicesRsp")]
    public class GetOutdoorDevicesRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<OutdoorDevice> _outdoor_devices = new List<OutdoorDevice>();
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            // Falls back to 0 when unset; after errorSpecified = false this returns 0, not the old
            // code.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // A no-op when the flag already matches. Otherwise true stores 0 and false stores
            // null, without a change notification.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(2, Name = @"outdoor_devices", DataFormat = DataFormat.Default)]
        public List<OutdoorDevice> outdoor_devices { get { return _outdoor_devices; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
