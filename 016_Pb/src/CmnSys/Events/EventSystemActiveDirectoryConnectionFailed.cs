/*
 * Holds the user name and domain name for a failed Active Directory connection as a protobuf-net
 * message with two optional string fields. Each field keeps whether it was set apart from its
 * value, so an explicit empty string is distinct from an unset field. Setters store the value and
 * raise PropertyChanged. The Specified properties and the ShouldSerialize/Reset methods let the
 * serializer and property designers see the same presence flag. Unknown fields read during
 * deserialization are kept in the extension object so they are written back out.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemActiveDirectoryConnectionFailed")]
    public class EventSystemActiveDirectoryConnectionFailed : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. The getter turns null into "", so only ad_user_nameSpecified shows
        /// whether a value is present.
        /// </summary>
        private string _ad_user_name;
        private string _ad_domain_name;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ad_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ad_user_name
        {
            get { return _ad_user_name ?? ""; }
            // Assigning null clears presence again. PropertyChanged is still raised, as it is for
            // every assignment, even one that does not change the value.
            set { _ad_user_name = value; OnPropertyChanged("ad_user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool ad_user_nameSpecified
        {
            get { return _ad_user_name != null; }
            // Acts only when the requested state differs from the current one. For example, true
            // on an unset field stores the getter's "", so an empty string is then serialized.
            // False on "abc" nulls the field. The field is written directly, so no PropertyChanged
            // fires.
            set { if (value == (_ad_user_name == null)) _ad_user_name = value ? this.ad_user_name : null; }
        }
        /// <summary>
        /// protobuf-net calls this and writes field 1 only when the string is non-null.
        /// </summary>
        private bool ShouldSerializead_user_name() { return ad_user_nameSpecified; }
        private void Resetad_user_name() { ad_user_nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ad_domain_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ad_domain_name
        {
            get { return _ad_domain_name ?? ""; }
            set { _ad_domain_name = value; OnPropertyChanged("ad_domain_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool ad_domain_nameSpecified
        {
            get { return _ad_domain_name != null; }
            set { if (value == (_ad_domain_name == null)) _ad_domain_name = value ? this.ad_domain_name : null; }
        }
        /// <summary>
        /// Field 2 follows the same rule, so a domain set to "" is written while an unset domain is
        /// omitted.
        /// </summary>
        private bool ShouldSerializead_domain_name() { return ad_domain_nameSpecified; }
        private void Resetad_domain_name() { ad_domain_nameSpecified = false; }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises the event only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Created lazily by protobuf-net when it meets field numbers this class does not declare.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
