/*
 * Carries a change to a view: byte-array view and session ids, plus two repeated lists holding
 * entries added or modified and strings removed. The ids use reference nullness for presence. The
 * two lists are created with the object and only exposed for mutation, so protobuf-net fills them
 * by adding items. Assigning an id raises PropertyChanged; editing list contents does not.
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
    [global::ProtoBuf.ProtoContract(Name = @"ViewChanged")]
    public class ViewChanged : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// An unset id reads as null, not as an empty array.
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
                // Setting this to true while the id is null leaves it null, because the getter
                // returns null; only assigning an array makes the id present. Setting false drops
                // the reference.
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
                // The caller's array is stored by reference, so later writes into that array show
                // up in this message.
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
        /// Readonly and created eagerly, so it is never null. With no setter, decoding appends
        /// entries to whatever the list already holds, and an empty list writes nothing.
        /// </summary>
        private readonly List<Pb.CmnSys.Directory.Entry> _add_modified = new List<Pb.CmnSys.Directory.Entry>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"add_modified", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Directory.Entry> add_modified
        {
            get { return _add_modified; }
        }

        /// <summary>
        /// Repeated string field 4 follows the same list rules. Duplicates are kept as given, and
        /// nothing here checks them against add_modified.
        /// </summary>
        private readonly List<string> _removed = new List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"removed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> removed
        {
            get { return _removed; }
        }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The handler is read once into a local, so an unsubscribe on another thread cannot
            // null it between check and call.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
