/*
 * Announces updates within a view: byte-array view and session ids, a repeated list of updated
 * strings, and an is_end_of_update_group flag. The ids and the flag keep presence in their backing
 * fields and expose it through Specified and ShouldSerialize members for protobuf-net. The list is
 * created with the object and filled in place. An unset flag reads as true, so a message that
 * leaves it out reads the same as one marking the end of a group.
 */
using Pb.CmnSys;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Directory
{

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"ViewUpdate")]
    public class ViewUpdate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null is the unset state and is what the getter returns; no empty array is substituted.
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
                // Enabling on a null id leaves it null; only assigning an array sets it.
                if (value == (_view_id == null))
                    _view_id = value ? this.view_id : default(byte[]);
            }
        }
        private bool ShouldSerializeview_id() { return view_idSpecified; }
        private void Resetview_id() { view_idSpecified = false; }


        /// <summary>
        /// Follows the same null-for-absent rule as view_id and is stored by reference.
        /// </summary>
        private byte[] _session_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_id
        {
            get { return _session_id ?? null; }
            set
            {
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
        /// Readonly and never null, and changes to its contents raise no PropertyChanged. Decoding
        /// appends to existing items, so a reused instance keeps old items unless the list is
        /// cleared first.
        /// </summary>
        private readonly List<string> _updated = new List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"updated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> updated
        {
            get { return _updated; }
        }

        /// <summary>
        /// Null means unset, and the getter then reports true, not false.
        /// </summary>
        private bool? _is_end_of_update_group;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"is_end_of_update_group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_end_of_update_group
        {
            // Example: a fresh instance reads true while is_end_of_update_groupSpecified is false.
            // Setting false stores false, marks the flag present and gets it written.
            get { return _is_end_of_update_group ?? true; }
            set
            {
                _is_end_of_update_group = value;
                OnPropertyChanged("is_end_of_update_group");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_end_of_update_groupSpecified
        {
            get { return _is_end_of_update_group != null; }
            set
            {
                // Enabling on an unset flag stores the getter's true. Disabling drops the stored
                // value, after which reads return true again.
                if (value == (_is_end_of_update_group == null))
                    _is_end_of_update_group = value ? this.is_end_of_update_group : (bool?)null;
            }
        }
        /// <summary>
        /// Keeps an unset flag off the wire, where a reader using this class sees it as true.
        /// </summary>
        private bool ShouldSerializeis_end_of_update_group() { return is_end_of_update_groupSpecified; }
        private void Resetis_end_of_update_group() { is_end_of_update_groupSpecified = false; }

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
        /// Lazily created store that carries undeclared fields through a decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
