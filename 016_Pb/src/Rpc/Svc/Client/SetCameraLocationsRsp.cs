/*
 * Response for protobuf-net with an optional overall error code and a list of
 * SetLocationCameraResult entries. The nullable backing field keeps an unset code out of the
 * output while error still reads 0. For example, a new instance has error 0 and errorSpecified
 * false, and assigning error = 0 flips errorSpecified to true so the 0 is written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"SetCameraLocationsRsp")]
    public class SetCameraLocationsRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<SetLocationCameraResult> _results = new List<SetLocationCameraResult>();
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            // Falls back to 0 whenever the backing field is null.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Only acts on a change of presence: true stores 0 and false stores null, with no
            // PropertyChanged raised.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(2, Name = @"results", DataFormat = DataFormat.Default)]
        public List<SetLocationCameraResult> results { get { return _results; } }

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
