/*
 * Carries the activation code of a failed cloud claim as a protobuf-net message with one optional
 * string at field 1. Presence is tracked by the backing field being non-null, and the getter
 * returns "" when it is absent.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemCloudClaimFailed")]
    public class EventSystemCloudClaimFailed : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. Only activation_codeSpecified tells that apart from an empty code.
        /// </summary>
        private string _activation_code;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activation_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activation_code
        {
            get { return _activation_code ?? ""; }
            // Raises PropertyChanged on every assignment, including null, which clears presence.
            set { _activation_code = value; OnPropertyChanged("activation_code"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool activation_codeSpecified
        {
            get { return _activation_code != null; }
            // Does nothing when the flag already matches. Otherwise true stores "" and false
            // stores null, both without raising PropertyChanged.
            set { if (value == (_activation_code == null)) _activation_code = value ? this.activation_code : null; }
        }
        /// <summary>
        /// Lets protobuf-net skip field 1 when no code was ever set.
        /// </summary>
        private bool ShouldSerializeactivation_code() { return activation_codeSpecified; }
        private void Resetactivation_code() { activation_codeSpecified = false; }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Lazily created holder for unknown fields, kept for round trips.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
