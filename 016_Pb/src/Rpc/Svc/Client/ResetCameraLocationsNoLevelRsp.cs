/*
 * Response to ResetCameraLocationsNoLevelReq: an optional overall error code plus one
 * ResetLocationCameraResult per entry. An unset code reads as 0 through error but reports false
 * through errorSpecified, and ShouldSerializeerror keeps it off the wire. A code explicitly set to
 * 0 is written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"ResetCameraLocationsNoLevelRsp")]
    public class ResetCameraLocationsNoLevelRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<ResetLocationCameraResult> _results = new List<ResetLocationCameraResult>();
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // When the flag differs from current presence, true stores 0 and false stores null; no
            // PropertyChanged is raised either way.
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
