/*
 * Response to ResetCameraLocationsReq with the same shape as the level-free reset response:
 * optional error code in field 1 and ResetLocationCameraResult entries in field 2. Presence of the
 * code is tracked by a nullable field. This lets a caller distinguish "no code sent"
 * (errorSpecified false, error 0) from "code 0 sent" (errorSpecified true, error 0).
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"ResetCameraLocationsRsp")]
    public class ResetCameraLocationsRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<ResetLocationCameraResult> _results = new List<ResetLocationCameraResult>();
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            // Returns 0 for an unset code, so a zero read here alone does not prove the server
            // sent 0.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Only flips presence when it differs: true on an unset code stores 0, and false drops
            // the value. No change event is raised.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(2, Name = @"results", DataFormat = DataFormat.Default)]
        public List<ResetLocationCameraResult> results { get { return _results; } }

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
