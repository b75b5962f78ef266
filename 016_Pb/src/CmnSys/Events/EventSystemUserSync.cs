/*
 * Describes a synchronized user change as a protobuf-net message: the kind of change, the affected
 * user's identifier bytes, user name, first and last names, and a repeated list of audit entries
 * for changed values. Each scalar field has a nullable backing field that records presence,
 * exposed through a Specified property and a ShouldSerialize method the serializer consults.
 * Getters substitute a fallback when a field is absent: DB_CHANGE_TYPE_UNKNOWN for the change
 * type, "" for the names and null for the identifier. The list is created with the object and
 * filled in place. Setters raise PropertyChanged, and unrecognized fields are kept in the
 * extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemUserSync")]
    public class EventSystemUserSync : global::ProtoBuf.IExtensible , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. This is distinct from an explicitly stored DB_CHANGE_TYPE_UNKNOWN,
        /// although both read the same.
        /// </summary>
        private DbChangeType? _change_type;
        private byte[] _changed_user_id;
        private string _changed_user_name;
        private string _changed_user_first_name;
        private string _changed_user_last_name;
        /// <summary>
        /// Readonly and never null. Callers and protobuf-net add entries to this instance.
        /// </summary>
        private readonly List<AuditValueTrackingEntry> _changed_values_list = new List<AuditValueTrackingEntry>();

        /// <summary>
        /// The enum travels as its integer value under field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            // Reading cannot tell an unset change type from an explicit DB_CHANGE_TYPE_UNKNOWN.
            // Use change_typeSpecified for that.
            get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set { _change_type = value; OnPropertyChanged("change_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified
        {
            get { return _change_type != null; }
            // For example, setting true on an unset field stores DB_CHANGE_TYPE_UNKNOWN, which is
            // then serialized. Setting false on any stored value nulls it. Neither path raises
            // PropertyChanged.
            set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
        }
        /// <summary>
        /// Field 1 is written only when a change type was stored, even if that value is
        /// DB_CHANGE_TYPE_UNKNOWN.
        /// </summary>
        private bool ShouldSerializechange_type() { return change_typeSpecified; }
        private void Resetchange_type() { change_typeSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"changed_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] changed_user_id
        {
            // No fallback is substituted here, so an unset identifier reads as null.
            get { return _changed_user_id ?? default; }
            // Keeps the caller's array reference and raises PropertyChanged.
            set { _changed_user_id = value; OnPropertyChanged("changed_user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool changed_user_idSpecified
        {
            get { return _changed_user_id != null; }
            set { if (value == (_changed_user_id == null)) _changed_user_id = value ? this.changed_user_id : null; }
        }
        /// <summary>
        /// Field 2 is omitted when no identifier array is held.
        /// </summary>
        private bool ShouldSerializechanged_user_id() { return changed_user_idSpecified; }
        private void Resetchanged_user_id() { changed_user_idSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"changed_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_name
        {
            get { return _changed_user_name ?? ""; }
            // Null clears presence. Any assignment raises PropertyChanged.
            set { _changed_user_name = value; OnPropertyChanged("changed_user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool changed_user_nameSpecified
        {
            get { return _changed_user_name != null; }
            // Acts only on a real change of state. True on an unset name stores "", so an empty
            // name is sent. False discards the name.
            set { if (value == (_changed_user_name == null)) _changed_user_name = value ? this.changed_user_name : null; }
        }
        private bool ShouldSerializechanged_user_name() { return changed_user_nameSpecified; }
        private void Resetchanged_user_name() { changed_user_nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"changed_user_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_first_name
        {
            get { return _changed_user_first_name ?? ""; }
            set { _changed_user_first_name = value; OnPropertyChanged("changed_user_first_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool changed_user_first_nameSpecified
        {
            get { return _changed_user_first_name != null; }
            // For example, with first name "Ann", setting this to false nulls it and the getter
            // returns "". Setting it to false again does nothing.
            set { if (value == (_changed_user_first_name == null)) _changed_user_first_name = value ? this.changed_user_first_name : null; }
        }
        private bool ShouldSerializechanged_user_first_name() { return changed_user_first_nameSpecified; }
        private void Resetchanged_user_first_name() { changed_user_first_nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"changed_user_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_last_name
        {
            get { return _changed_user_last_name ?? ""; }
            // Stores the value and raises PropertyChanged. Null also clears the presence flag.
            set { _changed_user_last_name = value; OnPropertyChanged("changed_user_last_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool changed_user_last_nameSpecified
        {
            get { return _changed_user_last_name != null; }
            set { if (value == (_changed_user_last_name == null)) _changed_user_last_name = value ? this.changed_user_last_name : null; }
        }
        /// <summary>
        /// Field 5 is written only when a last name, possibly empty, is held.
        /// </summary>
        private bool ShouldSerializechanged_user_last_name() { return changed_user_last_nameSpecified; }
        private void Resetchanged_user_last_name() { changed_user_last_nameSpecified = false; }

        /// <summary>
        /// Repeated field 6. Nothing is written for an empty list, and entries read from the wire
        /// are appended to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuditValueTrackingEntry> changed_values_list
        {
            // Getter-only. Changes to the list contents raise no PropertyChanged.
            get { return _changed_values_list; }
        }

        #region INotifyPropertyChanged implementation
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Fires only if at least one handler is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Stays null until protobuf-net must store fields this class does not declare.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
