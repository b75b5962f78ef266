/*
 * Carries an email address and an activation code for a failed anonymous cloud claim as a
 * protobuf-net message with two optional string fields, numbered 1 and 2. Each backing field is
 * null until set, and that null is the presence flag. The getter hides the flag by returning "",
 * the Specified property exposes it, and ShouldSerialize lets the serializer omit unset fields.
 * Setters notify PropertyChanged listeners. Unrecognized fields are preserved in the extension
 * object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemCloudAnonymousClaimFailed")]
    public class EventSystemCloudAnonymousClaimFailed : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field is absent on the wire. An empty string means it is present but
        /// empty.
        /// </summary>
        private string _email_address;
        private string _activation_code;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"email_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string email_address
        {
            get { return _email_address ?? ""; }
            // Every assignment raises PropertyChanged, including null, which also makes
            // email_addressSpecified false.
            set { _email_address = value; OnPropertyChanged("email_address"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool email_addressSpecified
        {
            get { return _email_address != null; }
            // Changes the field only when the flag actually flips. True on an unset field stores
            // "". False on a set field discards the value, and later reads return "". The backing
            // field is assigned directly, so no PropertyChanged fires.
            set { if (value == (_email_address == null)) _email_address = value ? this.email_address : null; }
        }
        /// <summary>
        /// Ties protobuf-net's decision to write field 1 to the null check in
        /// email_addressSpecified.
        /// </summary>
        private bool ShouldSerializeemail_address() { return email_addressSpecified; }
        private void Resetemail_address() { email_addressSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activation_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string activation_code
        {
            get { return _activation_code ?? ""; }
            set { _activation_code = value; OnPropertyChanged("activation_code"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool activation_codeSpecified
        {
            get { return _activation_code != null; }
            // Same rule as for email_address. For example, setting true on an unset code leaves
            // activation_code reading "" but now serialized.
            set { if (value == (_activation_code == null)) _activation_code = value ? this.activation_code : null; }
        }
        private bool ShouldSerializeactivation_code() { return activation_codeSpecified; }
        private void Resetactivation_code() { activation_codeSpecified = false; }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Fires only if a handler has subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Stays null until protobuf-net needs to store unknown fields.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
