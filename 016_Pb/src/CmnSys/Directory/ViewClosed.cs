using Pb.CmnSys;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Directory
{
    /// <summary>
    /// Reports a closed view with optional byte-array view and session ids and an optional
    /// LocalizedString reason. Id presence follows the array reference through the Specified and
    /// ShouldSerialize members. The reason has no such pair and is present exactly when it is
    /// non-null. Every setter raises PropertyChanged.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"ViewClosed")]
    public class ViewClosed : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A null array means the id is absent and is not written. An empty array is non-null and
        /// so counts as present.
        /// </summary>
        private byte[] _view_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] view_id
        {
            get { return _view_id ?? null; }
            set
            {
                _view_id = value;
                OnPropertyChanged("view_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool view_idSpecified
        {
            get { return _view_id != null; }
            set
            {
                // Enabling this on a null id has no effect, because the value copied in is the
                // getter's null. Disabling it clears the reference.
                if (value == (_view_id == null))
                    _view_id = value ? this.view_id : default(byte[]);
            }
        }
        private bool ShouldSerializeview_id() { return view_idSpecified; }
        private void Resetview_id() { view_idSpecified = false; }


        private byte[] _session_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_id
        {
            get { return _session_id ?? null; }
            set
            {
                // Stores the caller's array by reference; later changes to its bytes are seen by
                // this message.
                _session_id = value;
                OnPropertyChanged("session_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool session_idSpecified
        {
            get { return _session_id != null; }
            set
            {
                if (value == (_session_id == null))
                    _session_id = value ? this.session_id : default(byte[]);
            }
        }
        private bool ShouldSerializesession_id() { return session_idSpecified; }
        private void Resetsession_id() { session_idSpecified = false; }


        /// <summary>
        /// There is no Specified flag here. Presence is the reference itself, and
        /// DefaultValue(null) marks null as the value to omit.
        /// </summary>
        private Pb.CmnSys.LocalizedString _reason;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.LocalizedString reason
        {
            // Returns the stored object, not a copy, so editing its contents raises no
            // PropertyChanged on this message.
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("reason");
            }
        }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily created store that lets unknown fields outlive a decode-then-encode round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
