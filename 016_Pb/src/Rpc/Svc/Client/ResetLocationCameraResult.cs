/*
 * Per-device result inside both reset responses: an optional error code (field 1) and the device
 * id it refers to (field 2). The code uses a nullable backing field with Specified,
 * ShouldSerialize and Reset members, so an absent code is not written and reads as 0. The device
 * id is a plain reference where null means absent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"ResetLocationCameraResult")]
    public class ResetLocationCameraResult : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            // Yields 0 when no code is stored, so use errorSpecified to see whether a code was
            // actually received.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Does nothing if presence already matches. Otherwise true stores 0 and false stores
            // null, and neither raises PropertyChanged.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        private Gid _device_gid;
        /// <summary>
        /// Null by default and then omitted from the output; the setter raises PropertyChanged on
        /// every assignment.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }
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
