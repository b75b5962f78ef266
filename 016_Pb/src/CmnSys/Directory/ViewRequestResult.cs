/*
 * Reports the outcome of a view request: an optional byte-array view id, an optional
 * ViewRequestType, and two repeated lists of ViewRequestFeedback split into accepted and rejected.
 * When unset, the type falls back to VIEW_REQUEST_TYPE_SUBMIT and the id to null. Presence of each
 * reaches protobuf-net through the Specified and ShouldSerialize members. The lists exist from
 * construction and are filled in place, so they are never null.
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
    [global::ProtoBuf.ProtoContract(Name = @"ViewRequestResult")]
    public class ViewRequestResult : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Reference nullness is the presence marker, and an empty array counts as present.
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
                // Turning the flag on while the id is null keeps it null, since the value copied
                // in is the getter's null.
                if (value == (_view_id == null))
                    _view_id = value ? this.view_id : default(byte[]);
            }
        }
        private bool ShouldSerializeview_id() { return view_idSpecified; }
        private void Resetview_id() { view_idSpecified = false; }


        private Pb.CmnSys.Directory.ViewRequestType? _request_type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"request_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Directory.ViewRequestType request_type
        {
            // An unset type reads as VIEW_REQUEST_TYPE_SUBMIT, so a reader cannot tell unset from
            // an explicit submit without request_typeSpecified.
            get { return _request_type ?? ViewRequestType.VIEW_REQUEST_TYPE_SUBMIT; }
            set
            {
                _request_type = value;
                OnPropertyChanged("request_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool request_typeSpecified
        {
            get { return _request_type != null; }
            set
            {
                if (value == (_request_type == null))
                    _request_type = value ? this.request_type : (Pb.CmnSys.Directory.ViewRequestType?)null;
            }
        }
        private bool ShouldSerializerequest_type() { return request_typeSpecified; }
        private void Resetrequest_type() { request_typeSpecified = false; }

        /// <summary>
        /// Never null and has no setter. Callers add feedback items to it, and decoding appends
        /// parsed items in wire order.
        /// </summary>
        private readonly List<Pb.CmnSys.Directory.ViewRequestFeedback> _accepted = new List<Pb.CmnSys.Directory.ViewRequestFeedback>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Directory.ViewRequestFeedback> accepted
        {
            get { return _accepted; }
        }

        /// <summary>
        /// Nothing links the two lists, so the same feedback object may appear in both or in
        /// neither. This list is written as its own repeated field 4.
        /// </summary>
        private readonly List<Pb.CmnSys.Directory.ViewRequestFeedback> _rejected = new List<Pb.CmnSys.Directory.ViewRequestFeedback>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"rejected", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Directory.ViewRequestFeedback> rejected
        {
            get { return _rejected; }
        }

#region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // Reading the event into a local first keeps the check and the call consistent if
            // another thread unsubscribes.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

#endregion
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily created store for unknown fields so they survive being read and written back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
