/*
 * Holds a pan position and a pan speed as two optional 32-bit floats for protobuf-net. Each value
 * sits in a nullable field, so an unset value can be told apart from an explicit zero. The
 * Specified and ShouldSerialize members expose that null state to protobuf-net and XmlSerializer.
 * Every value setter raises PropertyChanged for bound views.
 */
using Pb.CmnSys;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.DeviceCmds
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"PanPositionSpeed")]
    public class PanPositionSpeed : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set or was cleared. The getter then reports 0f and
        /// nothing is written for field 1.
        /// </summary>
        private float? _panPosition;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"panPosition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float panPosition
        {
            get { return _panPosition ?? default(float); }
            // Assigning any value, even 0f, marks the field present. PropertyChanged is raised
            // even when the new value equals the old one.
            set
            {
                _panPosition = value;
                OnPropertyChanged("panPosition");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool panPositionSpecified
        {
            get { return _panPosition != null; }
            // Acts only when the requested state differs from the current one. True on an unset
            // field stores the getter's 0f; false on a set field drops it. Neither path raises
            // PropertyChanged.
            set
            {
                if (value == (_panPosition == null))
                    _panPosition = value ? this.panPosition : (float?)null;
            }
        }
        private bool ShouldSerializepanPosition() { return panPositionSpecified; }
        private void ResetpanPosition() { panPositionSpecified = false; }


        private float? _panSpeed;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"panSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float panSpeed
        {
            get { return _panSpeed ?? default(float); }
            set
            {
                _panSpeed = value;
                // Field 2 follows the same rules as panPosition, and the two are independent: a
                // speed may be present without a position.
                OnPropertyChanged("panSpeed");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool panSpeedSpecified
        {
            get { return _panSpeed != null; }
            set
            {
                if (value == (_panSpeed == null))
                    _panSpeed = value ? this.panSpeed : (float?)null;
            }
        }
        private bool ShouldSerializepanSpeed() { return panSpeedSpecified; }
        private void ResetpanSpeed() { panSpeedSpecified = false; }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily gives protobuf-net a store for fields this contract does not declare, so they can
        /// be kept and written back when the object is serialized again. Passing false may return
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
