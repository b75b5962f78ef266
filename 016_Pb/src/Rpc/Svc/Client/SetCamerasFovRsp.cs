/*
 * Response to SetCamerasFovReq: an optional error code in field 1 and SetCameraFovResult entries
 * in field 2. The code is nullable underneath, so an unset code is not written and reads as 0.
 * Only errorSpecified tells it apart from a code explicitly set to 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"SetCamerasFovRsp")]
    public class SetCamerasFovRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<SetCameraFovResult> _results = new List<SetCameraFovResult>();
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public int error
        {
            // Returns 0 when nothing is stored; the setter makes the code present and notifies
            // listeners.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // No-op when presence already matches. Otherwise true stores 0 and false clears the
            // code, with no change event.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(2, Name = @"results", DataFormat = DataFormat.Default)]
        public List<SetCameraFovResult> results { get { return _results; } }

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
