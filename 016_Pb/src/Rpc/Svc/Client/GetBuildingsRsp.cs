/*
 * Response for protobuf-net with an optional integer error code in field 1 and the GetBuilding
 * records in field 2. The code has a nullable backing field, so an unset code is not written even
 * though error reads 0. That means a code explicitly set to 0 and an absent code look the same
 * through error and differ only through errorSpecified.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"GetBuildingsRsp")]
    public class GetBuildingsRsp : IExtensible, INotifyPropertyChanged
    {
        private Nullable<int> _error;
        private readonly List<GetBuilding> _buildings = new List<GetBuilding>();
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so any negative code costs ten bytes on
        /// the wire.
        /// </summary>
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
            // Changes state only when it differs: true on an unset code stores 0, false clears it
            // to null, and neither path raises PropertyChanged.
            set { if (value == (_error == null)) _error = value ? this.error : (Nullable<int>)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        /// <summary>
        /// Never null. Received buildings are appended to this list, and an empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(2, Name = @"buildings", DataFormat = DataFormat.Default)]
        public List<GetBuilding> buildings { get { return _buildings; } }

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
