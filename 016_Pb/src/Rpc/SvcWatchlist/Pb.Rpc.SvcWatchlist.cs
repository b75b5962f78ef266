/*
 * Defines protobuf-net message contracts for face watch-list calls: creating, modifying and
 * removing lists, and modifying, moving and removing faces in them. Requests carry Gid references
 * or nested IdentityWatch objects, and responses carry an int error code at field 1; AddFaceRsp
 * instead has overall_error plus a repeated FaceError list. Optional ints and strings keep a
 * nullable backing field, so an unset value differs from 0 or "". The Specified property and the
 * ShouldSerialize and Reset pair expose that state to the serializers, so only set values are
 * written. Setters raise PropertyChanged, and each class keeps unknown fields in its extension
 * object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Rpc.SvcWatchlist
{

    [global::ProtoBuf.ProtoContract(Name = @"AddFaceRsp")]
    [global::System.Serializable]
    public class AddFaceRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and created with the instance, so it is never null; decoded FaceError items are
        /// appended to this list, and callers add to it rather than assigning a new one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FaceError> _specific_errors = new global::System.Collections.Generic.List<FaceError>();

        /// <summary>
        /// Null means the field was absent from the message, which is different from an explicit 0
        /// sent by the peer.
        /// </summary>
        private int? _overall_error = default(int?);
        /// <summary>
        /// TwosComplement stores the int as a plain varint, so a negative code takes ten bytes on
        /// the wire while small non-negative codes take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"overall_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int overall_error
        {
            // Returns 0 when the field is absent, so a caller that must tell an explicit 0 from a
            // missing field has to check overall_errorSpecified.
            get { return _overall_error ?? default(int); }
            // Any assignment, 0 included, marks the field as set, so it will be written on the
            // next serialization.
            set { _overall_error = value; this.OnPropertyChanged("overall_error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool overall_errorSpecified
        {
            get { return _overall_error != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // null stores the getter's 0, so the field becomes set to 0. Setting false while set
            // clears it back to null. Setting true while set keeps the value. No PropertyChanged
            // is raised here.
            set { if (value == (_overall_error == null)) _overall_error = value ? this.overall_error : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its ShouldSerialize name pattern and skips
        /// field 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeoverall_error() { return overall_errorSpecified; }
        /// <summary>
        /// Clearing through the Specified property returns the field to its absent state rather
        /// than to 0.
        /// </summary>
        private void Resetoverall_error() { overall_errorSpecified = false; }


        /// <summary>
        /// Carries no IsRequired flag; an empty list writes nothing, so on decode an absent field
        /// and an empty list both leave specific_errors empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"specific_errors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FaceError> specific_errors { get { return _specific_errors; } }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names a single face inside a list: list_gid at field 1 and face_gid at field 2. Either
    /// reference left null is left out of the message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RemoveFaceWatchListItemReq")]
    [global::System.Serializable]
    public class RemoveFaceWatchListItemReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _list_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid list_gid
        {
            get { return _list_gid; }
            // Assigning null also raises the notification and drops field 1 from the next
            // serialization.
            set { _list_gid = value; this.OnPropertyChanged("list_gid"); }
        }

        private Pb.CmnSys.Gid _face_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid face_gid
        {
            get { return _face_gid; }
            // Raises the notification on every assignment, without comparing against the previous
            // Gid.
            set { _face_gid = value; this.OnPropertyChanged("face_gid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"RemoveFaceWatchListItemRsp")]
    [global::System.Serializable]
    public class RemoveFaceWatchListItemRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Same nullable pattern as above: null means the response carried no error field, while an
        /// explicit 0 is kept apart from that state.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            // A caller reading only this property cannot tell a missing error from 0;
            // errorSpecified makes the difference.
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Example: on a fresh response errorSpecified = true stores 0 and marks it set; a
            // later errorSpecified = false puts it back to null.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds the settings for a new list: list_gid (field 1), name (field 2), description (field 3)
    /// and cluster_gid (field 4). The two strings use the nullable pattern, while the Gids are
    /// plain references omitted when null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AddFaceWatchListReq")]
    [global::System.Serializable]
    public class AddFaceWatchListReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _list_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid list_gid
        {
            get { return _list_gid; }
            set { _list_gid = value; this.OnPropertyChanged("list_gid"); }
        }

        /// <summary>
        /// Null means not given. That differs from "", which is given and written as an empty
        /// field.
        /// </summary>
        private string _name = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // Returns "" for an unset name, so code that must know whether a name was sent reads
            // nameSpecified.
            get { return _name ?? ""; }
            set { _name = value; this.OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Setting true while null stores "" from the getter, so an empty name is then written.
            // Setting false drops whatever name was held.
            set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
        }
        /// <summary>
        /// Makes protobuf-net omit field 2 unless a name, even an empty one, has been assigned.
        /// </summary>
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        /// <summary>
        /// Same scheme as name: null means field 3 is absent and is kept apart from an explicit
        /// empty description.
        /// </summary>
        private string _description = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            // Returns "" when no description has been set or received, never null.
            get { return _description ?? ""; }
            set { _description = value; this.OnPropertyChanged("description"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get { return _description != null; }
            // Setting true while null turns the missing description into "". Setting false clears
            // any text back to absent.
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        /// <summary>
        /// Omitted from serialization while unset; Resetdescription goes through the Specified
        /// property and does the same clearing.
        /// </summary>
        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }

        /// <summary>
        /// Field 4 reference, null by default and left out of the message when no cluster is given.
        /// </summary>
        private Pb.CmnSys.Gid _cluster_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid cluster_gid
        {
            get { return _cluster_gid; }
            set { _cluster_gid = value; this.OnPropertyChanged("cluster_gid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"AddFaceWatchListRsp")]
    [global::System.Serializable]
    public class AddFaceWatchListRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Result code for creating a list. Field 1 is absent until a value is assigned, and the
        /// getter reports 0 in that case.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Only a change between set and unset has any effect; asking for the state already
            // held leaves the value as it is.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"RemoveFaceWatchListReq")]
    [global::System.Serializable]
    public class RemoveFaceWatchListReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The only input is field 1; a request whose list_gid is null serializes to an empty
        /// message.
        /// </summary>
        private Pb.CmnSys.Gid _list_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid list_gid
        {
            get { return _list_gid; }
            // Raises PropertyChanged after storing the reference, whatever it held before.
            set { _list_gid = value; this.OnPropertyChanged("list_gid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"RemoveFaceWatchListRsp")]
    [global::System.Serializable]
    public class RemoveFaceWatchListRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Result code for removing a list. The nullable backing keeps a missing code apart from an
        /// explicit 0.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Turning the flag on while null stores 0. Turning it off discards the current code.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Sends the whole IdentityWatchList object as nested message field 1, not a list of separate
    /// changes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ModifyFaceWatchListReq")]
    [global::System.Serializable]
    public class ModifyFaceWatchListReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.IdentityWatch.IdentityWatchList _watch_list = default(Pb.CmnSys.IdentityWatch.IdentityWatchList);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"watch_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.IdentityWatch.IdentityWatchList watch_list
        {
            get { return _watch_list; }
            // Replacing the list object raises a notification, but edits made inside the nested
            // object do not go through this setter.
            set { _watch_list = value; this.OnPropertyChanged("watch_list"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"ModifyFaceWatchListRsp")]
    [global::System.Serializable]
    public class ModifyFaceWatchListRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Result code for modifying a list. A null backing value is never written, thanks to
        /// ShouldSerializeerror.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Enabling while unset records 0. Disabling while set clears it. Other calls leave the
            // field unchanged.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"ModifyFaceReq")]
    [global::System.Serializable]
    public class ModifyFaceReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The face travels as one nested IdentityFace at field 1; null leaves the request empty.
        /// </summary>
        private Pb.CmnSys.IdentityWatch.IdentityFace _face = default(Pb.CmnSys.IdentityWatch.IdentityFace);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"face", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.IdentityWatch.IdentityFace face
        {
            get { return _face; }
            set { _face = value; this.OnPropertyChanged("face"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"ModifyFaceRsp")]
    [global::System.Serializable]
    public class ModifyFaceRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Result code for modifying a face. It uses the same absent-versus-zero scheme as the
        /// other responses.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Example: with error set to 5, errorSpecified = true keeps 5, while errorSpecified =
            // false makes the getter return 0 and stops field 1 from being written.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names the face (field 1), the list it leaves (sender_list_gid, field 2) and the list it
    /// joins (receiver_list_gid, field 3). All three are independent Gid references.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MoveFaceReq")]
    [global::System.Serializable]
    public class MoveFaceReq : IExtensible, INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _face_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid face_gid
        {
            get { return _face_gid; }
            set { _face_gid = value; this.OnPropertyChanged("face_gid"); }
        }

        private Pb.CmnSys.Gid _sender_list_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sender_list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid sender_list_gid
        {
            get { return _sender_list_gid; }
            // Field 2, the list that holds the face before the move; each assignment raises
            // PropertyChanged.
            set { _sender_list_gid = value; this.OnPropertyChanged("sender_list_gid"); }
        }

        private Pb.CmnSys.Gid _receiver_list_gid = default(Pb.CmnSys.Gid);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"receiver_list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid receiver_list_gid
        {
            get { return _receiver_list_gid; }
            // Field 3, the target list; a null value is simply not written.
            set { _receiver_list_gid = value; this.OnPropertyChanged("receiver_list_gid"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"MoveFaceRsp")]
    [global::System.Serializable]
    public class MoveFaceRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Result code for moving a face. The getter returns 0 both for an explicit 0 and for a
        /// missing field.
        /// </summary>
        private int? _error = default(int?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; this.OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // The branch runs only on a change of state; otherwise the stored code, or its
            // absence, is kept.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Holds the fields of a received response that this class does not declare, and
        /// protobuf-net writes them out again on re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
