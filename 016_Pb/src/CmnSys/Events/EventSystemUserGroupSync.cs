/*
 * Describes a synchronized user group as a protobuf-net message: its identifier bytes, name,
 * description and a repeated list of audit entries for changed values. The three scalar fields use
 * a nullable backing field as their presence flag, exposed through Specified properties and
 * ShouldSerialize methods. The strings read as "" when absent, while the identifier reads as null.
 * The list is created once with the object and filled in place, both by callers and by
 * protobuf-net during deserialization. Setters raise PropertyChanged, and unknown fields are
 * retained in the extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemUserGroupSync")]
    public class EventSystemUserGroupSync : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unlike the strings, the getter does not substitute a value, so callers must handle null
        /// when no identifier was set.
        /// </summary>
        private byte[] _user_group_id;
        private string _user_group_name;
        private string _user_group_description;
        /// <summary>
        /// Readonly and never null. Entries are added to this same instance rather than by
        /// replacing the list.
        /// </summary>
        private readonly List<AuditValueTrackingEntry> _changed_values_list = new List<AuditValueTrackingEntry>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_group_id
        {
            get { return _user_group_id ?? default; }
            // Stores the array reference as given and raises PropertyChanged.
            set { _user_group_id = value; OnPropertyChanged("user_group_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_group_idSpecified
        {
            get { return _user_group_id != null; }
            set { if (value == (_user_group_id == null)) _user_group_id = value ? this.user_group_id : null; }
        }
        /// <summary>
        /// Field 1 is written only when an identifier array is present.
        /// </summary>
        private bool ShouldSerializeuser_group_id() { return user_group_idSpecified; }
        private void Resetuser_group_id() { user_group_idSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_group_name
        {
            get { return _user_group_name ?? ""; }
            // Assigning null clears presence and still raises PropertyChanged.
            set { _user_group_name = value; OnPropertyChanged("user_group_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_group_nameSpecified
        {
            get { return _user_group_name != null; }
            // Flips presence only when needed. True on an unset name stores "", and false drops
            // the stored name. No PropertyChanged is raised.
            set { if (value == (_user_group_name == null)) _user_group_name = value ? this.user_group_name : null; }
        }
        private bool ShouldSerializeuser_group_name() { return user_group_nameSpecified; }
        private void Resetuser_group_name() { user_group_nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_group_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_group_description
        {
            get { return _user_group_description ?? ""; }
            set { _user_group_description = value; OnPropertyChanged("user_group_description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_group_descriptionSpecified
        {
            get { return _user_group_description != null; }
            // For example, a description of "x" set to false becomes null, and
            // user_group_description then reads "".
            set { if (value == (_user_group_description == null)) _user_group_description = value ? this.user_group_description : null; }
        }
        private bool ShouldSerializeuser_group_description() { return user_group_descriptionSpecified; }
        private void Resetuser_group_description() { user_group_descriptionSpecified = false; }

        /// <summary>
        /// Repeated field 4. An empty list writes no entries, and deserialized entries are appended
        /// to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuditValueTrackingEntry> changed_values_list
        {
            // Getter-only, so adding or removing entries raises no PropertyChanged.
            get { return _changed_values_list; }
        }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Fires only when a handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Created on demand to keep fields this class does not declare.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
