/*
 * Request and response messages for per-device operations, serialized with protobuf-net. Every
 * request class carries a device_gid sub-message under tag 1, and PtzLockReq adds an optional bool
 * under tag 2. Every response class carries only an optional int error under tag 1, encoded
 * ZigZag. The optional scalars use nullable backing fields, so an explicit false or 0 can be sent
 * and told apart from an absent value, while device_gid has no Specified flag. Property setters
 * raise PropertyChanged and Specified setters do not; each instance keeps unknown fields in its
 * own extensionObject for round-tripping.
 */
#pragma warning disable CS0612, CS1591, CS3021, CS8981
namespace Pb.Rpc.SvcDeviceMgmt
{
    /// <summary>
    /// PtzLockReq is the only request here with a field beyond device_gid. Its lock flag under tag
    /// 2 is optional and can be sent as an explicit false.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzLockReq")]
    public class PtzLockReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The Gid backing field has no nullable wrapper and no Specified companion, so the getter
        /// returns exactly what was last assigned or read from the wire, with no substitute value.
        /// </summary>
        private Pb.CmnSys.Gid _device_gid;
        /// <summary>
        /// Tag 1 holds device_gid in every request class of this file. Readers match fields by tag,
        /// so the number must stay in step with the peer's schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            // Raises PropertyChanged with "device_gid" on every assignment, even when the same
            // value is assigned again.
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        /// <summary>
        /// Nullable so that "lock not sent" and "lock sent as false" remain different states.
        /// </summary>
        private bool? _lock;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool @lock
        {
            // An absent lock reads as false, so code that must know whether the sender set it has
            // to check lockSpecified instead.
            get { return _lock ?? false; }
            set { _lock = value; OnPropertyChanged(@"lock"); }
        }
        /// <summary>Gets or sets whether the value of the property '@lock' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lockSpecified
        {
            get { return _lock != null; }
            // Acts only when asked to change state. Example: on a fresh request, lockSpecified =
            // true stores the getter's false, so false is now sent. After @lock = true,
            // lockSpecified = false clears the field and @lock reads false again.
            set { if (value == (_lock == null)) _lock = value ? @lock : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net pairs ShouldSerializelock and Resetlock with the lock member by name. As a
        /// result, lock is written whenever _lock holds true or false, and skipped only when it is
        /// null.
        /// </summary>
        private bool ShouldSerializelock() { return lockSpecified; }
        /// <summary>
        /// Goes through lockSpecified, which writes the field directly, so a reset raises no
        /// PropertyChanged.
        /// </summary>
        private void Resetlock() { lockSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Passes the field by ref so the library can create the extension store on first need, and
        /// every later call on this instance sees the same store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Every response class in this file has this same single field, so a reply to any of the calls
    /// is decoded the same way.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PtzLockRsp")]
    public class PtzLockRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// ZigZag maps signed values to unsigned ones before varint encoding (0→0, -1→1, 1→2,
        /// -2→3). A small negative error code therefore takes one byte instead of the ten a plain
        /// int32 varint spends on any negative value. Peers must also read tag 1 as a zigzag signed
        /// field, or they decode the wrong number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            // An unset error reads as 0, so comparing error with 0 cannot tell "no error field"
            // from "0 sent"; errorSpecified can.
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Setting errorSpecified = true while unset stores the getter's 0, so 0 is then
            // written explicitly. Setting it to false drops any stored code, and asking for the
            // current state does nothing.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        /// <summary>
        /// The presence test is the nullable itself, so an explicitly assigned 0 is still written
        /// even though it equals the protobuf default for an int.
        /// </summary>
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        /// <summary>
        /// Stays null until the serializer meets a tag this class does not declare. Such fields are
        /// kept here and written back when the instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// PtzOverrideReq carries nothing but device_gid under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PtzOverrideReq")]
    public class PtzOverrideReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            // Unlike the scalar getters, there is no fallback here, so callers must handle a
            // device_gid that was never assigned themselves.
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PtzOverrideRsp")]
    public class PtzOverrideRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// Tags are numbered per message, so error can reuse tag 1 here without clashing with
        /// device_gid in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? 0; }
            // Assigning any int, including 0, makes errorSpecified true, so the value is sent.
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Example: after error = -5, errorSpecified = false nulls the field. error then reads
            // 0, and nothing is written for tag 1.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        /// <summary>
        /// Reseterror only clears presence and, like every Specified setter here, raises no
        /// PropertyChanged.
        /// </summary>
        private void Reseterror() { errorSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TeachApplyReq has the same single-field layout as PtzOverrideReq. For the same device_gid
    /// the two serialize to identical bytes, since protobuf does not encode the message name; only
    /// the call they travel with tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TeachApplyReq")]
    public class TeachApplyReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            // Storing the value and raising the event happen in that order, so a PropertyChanged
            // handler already sees the new device_gid.
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same layout as the other responses: one optional ZigZag error under tag 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TeachApplyRsp")]
    public class TeachApplyRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// Declared ZigZag like every other error field here. Switching one of them to Default
        /// would change its bytes for negative codes and break readers that expect a zigzag signed
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Because the getter substitutes 0, turning presence on never invents any code other
            // than 0.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TeachRestoreReq again holds only device_gid under tag 1. Its bytes match those of the other
    /// device_gid-only requests for the same device, so the receiving side must route by call, not
    /// by content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TeachRestoreReq")]
    public class TeachRestoreReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TeachRestoreRsp")]
    public class TeachRestoreRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// Field number and format are identical to TeachApplyRsp's error, so either response class
        /// can decode the other's bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            // Reads 0 both when the peer omitted the field and when it sent 0 explicitly.
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Example: on a fresh response, errorSpecified = true sets _error to 0, and a later
            // errorSpecified = true changes nothing because the state already matches.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        /// <summary>
        /// Each response instance keeps its own unknown-field store, so copying error to another
        /// instance does not carry such fields with it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// SelfLearningResetReq has the same device_gid-only layout as the requests above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SelfLearningResetReq")]
    public class SelfLearningResetReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            // Raises PropertyChanged with the wire name "device_gid", which here matches the
            // property name exactly.
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SelfLearningResetRsp")]
    public class SelfLearningResetRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Optional nullable int: absent until assigned or read from the wire.
        /// </summary>
        private int? _error;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Only a change of state does anything: true stores 0 when unset, and false drops any
            // stored code.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        /// <summary>
        /// Because protobuf-net consults this by name, renaming error without renaming this method
        /// would make the field always written or never skipped correctly.
        /// </summary>
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// UnusualMotionLearningResetReq and UnusualActivityLearningResetReq are declared before their
    /// responses; declaration order has no effect on serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnusualMotionLearningResetReq")]
    public class UnusualMotionLearningResetReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            // Assignment replaces the stored Gid and raises PropertyChanged; no Specified flag is
            // touched because device_gid has none.
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnusualActivityLearningResetReq")]
    public class UnusualActivityLearningResetReq : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Same single device_gid field under tag 1 as UnusualMotionLearningResetReq, so their
        /// encodings are identical for the same device.
        /// </summary>
        private Pb.CmnSys.Gid _device_gid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnusualMotionLearningResetRsp")]
    public class UnusualMotionLearningResetRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// ZigZag example: error = -2 encodes as varint 3 in one byte, and error = 2 encodes as 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Example: after error = 7, errorSpecified = false clears it, so the response is sent
            // with no fields at all.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The last response type; like the six before it, its only member is error under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UnusualActivityLearningResetRsp")]
    public class UnusualActivityLearningResetRsp : global::ProtoBuf.IExtensible
      , global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            // Reads 0 whether the field was absent or carried 0; use errorSpecified when the
            // difference matters.
            get { return _error ?? 0; }
            set { _error = value; OnPropertyChanged(@"error"); }
        }
        /// <summary>Gets or sets whether the value of the property 'error' was explicitly assigned</summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Writes _error directly and raises no PropertyChanged, so bound listeners miss
            // presence changes made through this flag.
            set { if (value == (_error == null)) _error = value ? error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        /// <summary>
        /// Reset through errorSpecified leaves error reading 0 and omits tag 1 from the next write.
        /// </summary>
        private void Reseterror() { errorSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// The explicit implementation keeps GetExtensionObject off the public surface; callers
        /// reach it only through the IExtensible interface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS0612, CS1591, CS3021, CS8981
