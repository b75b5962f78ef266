/*
 * Declares protobuf-net request and response messages for working with a directory view identified
 * by a byte-array id. Open, request, revert and close each come as a request/response pair, and a
 * query pair asks for entries at given paths. The requests carry the view id in field 1, and the
 * open and request messages also carry a params message in field 2. The open, revert and close
 * responses declare no fields, the request response holds a result message, and the query response
 * holds a view id, a list of entries and a list named unmatched_paths. Absent fields are tracked
 * through null backing fields and ShouldSerialize methods, every setter raises PropertyChanged,
 * and undeclared wire fields are kept in each message's extension object.
 */
namespace Pb.Rpc.SvcDirectory
{
    using global::System;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewOpenReq")]
    public class ViewOpenReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The setter stores the caller's array reference, not a copy. Changing the array's bytes
        /// after assignment therefore changes what this message will write.
        /// </summary>
        private byte[] _viewId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] viewId
        {
            // The null-coalescing leaves the value unchanged. Unlike the string and number fields,
            // an unset id reads as null, so callers must check for null before using it.
            get => _viewId ?? null;
            set { _viewId = value; OnPropertyChanged(nameof(viewId)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewIdSpecified
        {
            get => _viewId != null;
            // Because the getter yields null when unset, turning this on for an unset id stores
            // null again and the field stays absent. Assign an array, even an empty one, to make
            // it present; an empty array is written as a zero-length field.
            set { if (value == (_viewId == null)) _viewId = value ? this.viewId : null; }
        }
        /// <summary>
        /// Only a non-null array is written. A zero-length array still counts as set.
        /// </summary>
        private bool ShouldSerializeviewId() => viewIdSpecified;
        private void ResetviewId() => viewIdSpecified = false;

        private global::Pb.CmnSys.Directory.ViewOpenParams _params;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Directory.ViewOpenParams @params
        {
            get => _params;
            set { _params = value; OnPropertyChanged(nameof(@params)); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can react to notifications. When there are no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so a fresh instance writes zero bytes. Any fields a sender includes end
    /// up only in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewOpenRsp")]
    public class ViewOpenRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Follows the same view-id rules as ViewOpenReq. Field 2 holds a ViewRequestParams message
    /// instead, where null means absent and nothing is written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewRequestReq")]
    public class ViewRequestReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _viewId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] viewId
        {
            get => _viewId ?? null;
            set { _viewId = value; OnPropertyChanged(nameof(viewId)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewIdSpecified
        {
            get => _viewId != null;
            set { if (value == (_viewId == null)) _viewId = value ? this.viewId : null; }
        }
        private bool ShouldSerializeviewId() => viewIdSpecified;
        private void ResetviewId() => viewIdSpecified = false;

        private global::Pb.CmnSys.Directory.ViewRequestParams _params;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Directory.ViewRequestParams @params
        {
            get => _params;
            set { _params = value; OnPropertyChanged(nameof(@params)); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewRequestRsp")]
    public class ViewRequestRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null result means the response carried no field 1. The getter does not create an empty
        /// result, so readers must check for null.
        /// </summary>
        private global::Pb.CmnSys.Directory.ViewRequestResult _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Directory.ViewRequestResult result
        {
            get => _result;
            set { _result = value; OnPropertyChanged(nameof(result)); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only the view id. An instance with no id set serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewRevertReq")]
    public class ViewRevertReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _viewId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] viewId
        {
            get => _viewId ?? null;
            set { _viewId = value; OnPropertyChanged(nameof(viewId)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewIdSpecified
        {
            get => _viewId != null;
            set { if (value == (_viewId == null)) _viewId = value ? this.viewId : null; }
        }
        private bool ShouldSerializeviewId() => viewIdSpecified;
        private void ResetviewId() => viewIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields; anything received beyond its contract is kept only in the extension
    /// object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewRevertRsp")]
    public class ViewRevertRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only the view id, under the same null-means-absent rule as the other view requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewCloseReq")]
    public class ViewCloseReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _viewId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"viewId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] viewId
        {
            get => _viewId ?? null;
            set { _viewId = value; OnPropertyChanged(nameof(viewId)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewIdSpecified
        {
            get => _viewId != null;
            set { if (value == (_viewId == null)) _viewId = value ? this.viewId : null; }
        }
        private bool ShouldSerializeviewId() => viewIdSpecified;
        private void ResetviewId() => viewIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewCloseRsp")]
    public class ViewCloseRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Spells the id view_id rather than viewId, so the property, its Specified flag and its
    /// ShouldSerialize and Reset methods all use that spelling. The wire contract depends only on
    /// field number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryEntriesReq")]
    public class QueryEntriesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _view_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] view_id
        {
            get => _view_id ?? null;
            set { _view_id = value; OnPropertyChanged(nameof(view_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool view_idSpecified
        {
            get => _view_id != null;
            set { if (value == (_view_id == null)) _view_id = value ? this.view_id : null; }
        }
        private bool ShouldSerializeview_id() => view_idSpecified;
        private void Resetview_id() => view_idSpecified = false;

        /// <summary>
        /// Read-only list. Each string becomes a separate field-2 entry in list order, an empty
        /// list writes nothing, and merging into an existing instance appends to what is already
        /// there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _paths = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> paths => _paths;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a view id with two independent repeated fields, so an empty entries list and an empty
    /// unmatched_paths list are both possible at once.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryEntriesRsp")]
    public class QueryEntriesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _view_id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"view_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] view_id
        {
            get => _view_id ?? null;
            set { _view_id = value; OnPropertyChanged(nameof(view_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool view_idSpecified
        {
            get => _view_id != null;
            set { if (value == (_view_id == null)) _view_id = value ? this.view_id : null; }
        }
        private bool ShouldSerializeview_id() => view_idSpecified;
        private void Resetview_id() => view_idSpecified = false;

        /// <summary>
        /// Each Entry is written as its own length-prefixed field-2 message, in list order, and is
        /// read back in the same order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Entry> _entries = new global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Entry>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Entry> entries => _entries;

        /// <summary>
        /// Field 3 is independent of entries. Nothing here links an unmatched path to a position in
        /// the request's paths list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _unmatched_paths = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"unmatched_paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> unmatched_paths => _unmatched_paths;

        /// <summary>
        /// Holds undeclared fields read from the wire. It is created only when protobuf-net asks
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
