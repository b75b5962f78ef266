/*
 * Reports the outcome of an Active Directory synchronization as a protobuf-net message with a
 * single optional bool at field number 8. The nullable backing field tracks presence, so an
 * explicit false is serialized while an unset value is omitted, even though both read as false.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemActiveDirectorySync")]
    public class EventSystemActiveDirectorySync : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. The getter maps it to false.
        /// </summary>
        private bool? _sync_successful;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sync_successful", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool sync_successful
        {
            get { return _sync_successful ?? default(bool); }
            set { _sync_successful = value; OnPropertyChanged("sync_successful"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool sync_successfulSpecified
        {
            get { return _sync_successful != null; }
            // For example, on an unset instance, setting this to true stores false, the current
            // getter value, so a false field is written from then on. Setting it to false
            // afterwards nulls the field again. Neither path raises PropertyChanged.
            set { if (value == (_sync_successful == null)) _sync_successful = value ? this.sync_successful : (bool?)null; }
        }
        /// <summary>
        /// The serializer writes field 8 only when this returns true.
        /// </summary>
        private bool ShouldSerializesync_successful() { return sync_successfulSpecified; }
        private void Resetsync_successful() { sync_successfulSpecified = false; }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
