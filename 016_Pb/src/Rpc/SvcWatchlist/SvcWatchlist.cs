/*
 * Protobuf-net request and response contracts for adding faces and face watchlist items. A
 * watchlist request names a list and carries nested per-face entries, and its response pairs an
 * overall error with per-face FaceError entries. Optional strings and integers use nullable
 * backing fields with Specified/ShouldSerialize pairs, so unset values read as "" or 0 yet are not
 * serialized. Message-typed fields have no Specified pair: null alone marks them absent. Several
 * fields carry Obsolete; the CS0612 suppression keeps the property code in this file from warning
 * when it touches them.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Rpc.SvcWatchlist
{

    /// <summary>
    /// One per-item error entry. AddFaceWatchlistItemRsp carries a list of these under
    /// specific_errors.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FaceError")]
    public class FaceError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A reference to a message. Null means absent, and DefaultValue(null) tells the serializer
        /// that null is the value to skip.
        /// </summary>
        private Pb.CmnSys.Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid gid
        {
            get { return _gid; }
            set { _gid = value; OnPropertyChanged("gid"); }
        }

        private int? _error;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            // An unset error reads 0, so use errorSpecified to tell "not reported" from a reported
            // 0.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified 
        {
            get { return _error != null; }
            // Setting true while unset stores 0 and makes tag 2 present. Setting false clears it.
            // Neither raises PropertyChanged.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() => errorSpecified;
        private void Reseterror() => errorSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Tags 1–4 are obsolete. list_gid (tag 5) and the nested face_data entries (tag 6) carry the
    /// current request shape.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddFaceWatchlistItemReq")]
    public class AddFaceWatchlistItemReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        
        /// <summary>
        /// Obsolete only makes callers get compiler warnings. The field is still read and written
        /// under tag 1, so messages that set it still decode.
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        private Pb.CmnSys.Gid _image_gid;
        
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"image_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid image_gid
        {
            get { return _image_gid; }
            set { _image_gid = value; OnPropertyChanged("image_gid"); }
        }

        private string _short_description;
        
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"short_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string short_description
        {
            // Reads "" when unset. Check short_descriptionSpecified to tell an absent description
            // from an empty one.
            get { return _short_description ?? ""; }
            set { _short_description = value; OnPropertyChanged("short_description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool short_descriptionSpecified 
        {
            get { return _short_description != null; }
            // Setting true while unset stores "", so an empty string is then written under tag 3.
            set { if (value == (_short_description == null)) _short_description = value ? this.short_description : (string)null; }
        }
        private bool ShouldSerializeshort_description() => short_descriptionSpecified;
        private void Resetshort_description() => short_descriptionSpecified = false;

        private string _long_description;
        
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"long_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string long_description
        {
            // Same string pattern as short_description, under tag 4.
            get { return _long_description ?? ""; }
            set { _long_description = value; OnPropertyChanged("long_description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool long_descriptionSpecified 
        {
            get { return _long_description != null; }
            set { if (value == (_long_description == null)) _long_description = value ? this.long_description : (string)null; }
        }
        private bool ShouldSerializelong_description() => long_descriptionSpecified;
        private void Resetlong_description() => long_descriptionSpecified = false;

        /// <summary>
        /// Current field, not obsolete. Null means absent.
        /// </summary>
        private Pb.CmnSys.Gid _list_gid;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid list_gid
        {
            get { return _list_gid; }
            set { _list_gid = value; OnPropertyChanged("list_gid"); }
        }


        /// <summary>
        /// Nested message for one face entry. It reuses the outer obsolete field names but has its
        /// own tags 1–3, which are separate from the outer ones.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FaceData")]
        public class FaceData : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// A message reference whose absence is marked by null, as with FaceError.gid.
            /// </summary>
            private Pb.CmnSys.Gid _gid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.Gid gid
            {
                get { return _gid; }
                set { _gid = value; OnPropertyChanged("gid"); }
            }

            private string _short_description;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"short_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string short_description
            {
                // An unset value reads "", and tag 2 is written only once a value is assigned or
                // Specified is set true.
                get { return _short_description ?? ""; }
                set { _short_description = value; OnPropertyChanged("short_description"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool short_descriptionSpecified 
            {
                get { return _short_description != null; }
                // Setting true while null stores "". Setting false drops the text. No notification
                // is raised.
                set { if (value == (_short_description == null)) _short_description = value ? this.short_description : (string)null; }
            }
            private bool ShouldSerializeshort_description() => short_descriptionSpecified;
            private void Resetshort_description() => short_descriptionSpecified = false;

            private string _long_description;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"long_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string long_description
            {
                // Same optional-string behaviour as short_description, under tag 3.
                get { return _long_description ?? ""; }
                set { _long_description = value; OnPropertyChanged("long_description"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool long_descriptionSpecified 
            {
                get { return _long_description != null; }
                set { if (value == (_long_description == null)) _long_description = value ? this.long_description : (string)null; }
            }
            private bool ShouldSerializelong_description() => long_descriptionSpecified;
            private void Resetlong_description() => long_descriptionSpecified = false;

            /// <summary>
            /// Keeps unknown tags seen inside this nested message for re-serialization.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raised by the three setters of this nested type. The outer request does not hear of
            /// changes here.
            /// </summary>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each FaceData is written as its own sub-message under tag 6, in list order. The list has
        /// no setter and is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AddFaceWatchlistItemReq.FaceData> _face_data = new global::System.Collections.Generic.List<AddFaceWatchlistItemReq.FaceData>();
        [global::ProtoBuf.ProtoMember(6, Name = @"face_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AddFaceWatchlistItemReq.FaceData> face_data
        {
            get { return _face_data; }
        }

        /// <summary>
        /// Keeps unknown tags of the outer request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response holding an overall code plus per-item entries. Either part may be absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddFaceWatchlistItemRsp")]
    public class AddFaceWatchlistItemRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _overall_error;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"overall_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int overall_error
        {
            // Unset reads 0, so overall_errorSpecified is what shows whether a code was sent at
            // all.
            get { return _overall_error ?? default(int); }
            set { _overall_error = value; OnPropertyChanged("overall_error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool overall_errorSpecified 
        {
            get { return _overall_error != null; }
            // Same toggle rule as the other Specified setters: true while unset stores 0, false
            // clears.
            set { if (value == (_overall_error == null)) _overall_error = value ? this.overall_error : (int?)null; }
        }
        private bool ShouldSerializeoverall_error() => overall_errorSpecified;
        private void Resetoverall_error() => overall_errorSpecified = false;

        /// <summary>
        /// A read-only list of FaceError entries under tag 2. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Rpc.SvcWatchlist.FaceError> _specific_errors = new global::System.Collections.Generic.List<Pb.Rpc.SvcWatchlist.FaceError>();
        [global::ProtoBuf.ProtoMember(2, Name = @"specific_errors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Rpc.SvcWatchlist.FaceError> specific_errors
        {
            get { return _specific_errors; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Request whose current payload is the image_gids list. Tags 2–4 are obsolete but still
    /// serialized when set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddFaceReq")]
    public class AddFaceReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Repeated message references under tag 1, written in list order. The list is created once
        /// and never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _image_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(1, Name = @"image_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Gid> image_gids
        {
            get { return _image_gids; }
        }

        private Pb.CmnSys.Gid _device_gid;
        
        /// <summary>
        /// Obsolete message reference, still carried under tag 2. Null means absent.
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        private string _name;
        
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Reads "" when unset, and nameSpecified reports whether tag 3 is present.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified 
        {
            get { return _name != null; }
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private string _description;
        
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            // Same optional-string pattern under tag 4. Setting descriptionSpecified true while
            // unset stores "".
            get { return _description ?? ""; }
            set { _description = value; OnPropertyChanged("description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified 
        {
            get { return _description != null; }
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        private bool ShouldSerializedescription() => descriptionSpecified;
        private void Resetdescription() => descriptionSpecified = false;

        /// <summary>
        /// Keeps unknown tags for round-tripping.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by the scalar setters only. Adding to image_gids does not notify.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
