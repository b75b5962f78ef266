/*
 * Defines two protobuf messages: JobCfg, which holds a job's settings, and JobStatus, which
 * reports its outcome. Both use the same per-field pattern. A backing field is null while the
 * field is unset. The getter falls back to a default, and the setter stores the value and raises
 * PropertyChanged. A Specified flag can only fill in the current getter value or clear the field.
 * protobuf-net checks the ShouldSerialize methods, so a field explicitly set to its default value
 * is still written, while an unset field is left out. Unknown wire fields are kept in each
 * message's extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Jobs
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JobCfg")]
    public class JobCfg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// job_id has no fallback: the getter returns null when unset, so callers must check for
        /// null before reading the bytes. The setter keeps the caller's array reference, so later
        /// changes to that array show up here.
        /// </summary>
        private byte[] _job_id = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"job_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] job_id
        {
            get => _job_id;
            set
            {
              _job_id = value;
              OnPropertyChanged("job_id");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool job_idSpecified
        {
            get => _job_id != null;
            set
            {
                // A byte array has no default to fill in, so setting true while unset leaves the
                // field null. Only setting false changes anything: it drops the array.
                if(value == (_job_id == null)) _job_id = value ? this.job_id : null;
            }
        }
        bool ShouldSerializejob_id() => job_idSpecified;
        void Resetjob_id() => job_idSpecified = false;
      
        private uint? _update_interval_sec = null;
        /// <summary>
        /// FixedSize writes a 4-byte fixed32 whatever the value. An interval of 60 still takes four
        /// bytes, not one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"update_interval_sec", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint update_interval_sec
        {
            get => _update_interval_sec ?? default(uint);
            set
            {
              _update_interval_sec = value;
              OnPropertyChanged("update_interval_sec");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool update_interval_secSpecified
        {
            get => _update_interval_sec != null;
            set
            {
                // For example, with the field unset, setting this flag to true stores 0. The
                // interval then reads as 0 and is serialized as a present zero.
                if(value == (_update_interval_sec == null)) _update_interval_sec = value ? this.update_interval_sec : (uint?)null;
            }
        }
        bool ShouldSerializeupdate_interval_sec() => update_interval_secSpecified;
        void Resetupdate_interval_sec() => update_interval_secSpecified = false;

        /// <summary>
        /// An unset flag reads as false. Only send_notificationsSpecified tells an explicit false
        /// apart from an unset one.
        /// </summary>
        private bool? _send_notifications = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"send_notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool send_notifications
        {
            get => _send_notifications ?? default(bool);
            set
            {
                _send_notifications = value;
                OnPropertyChanged("send_notifications");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool send_notificationsSpecified
        {
            get => _send_notifications != null;
            set
            {
                if(value == (_send_notifications == null)) _send_notifications = value ? this.send_notifications : (bool?)null;
            }
        }
        bool ShouldSerializesend_notifications() => send_notificationsSpecified;
        void Resetsend_notifications() => send_notificationsSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net uses this store for unrecognised fields so they are written back when the
        /// message is reserialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This does nothing when no handler is subscribed. It is virtual, so a subclass can
        /// intercept every field change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Reports a job's numeric error code, its progress as a float, and an error text. Each of
    /// these is optional on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JobStatus")]
    public class JobStatus : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private int? _error = null;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative error code costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get => _error ?? default(int);
            set
            {
                _error = value;
                OnPropertyChanged("error");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get => _error != null;
            set
            {
                if(value == (_error == null)) _error = value ? this.error : (int?)null;
            }
        }
        bool ShouldSerializeerror() => errorSpecified;
        void Reseterror() => errorSpecified = false;

        private float? _progress_percent = null;
        /// <summary>
        /// This is stored as a fixed32 float. No range check is done, so any float the caller
        /// passes is kept and sent as it is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress_percent", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float progress_percent
        {
            get => _progress_percent ?? default(float);
            set
            {
              _progress_percent = value;
              OnPropertyChanged("progress_percent");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool progress_percentSpecified
        {
            get => _progress_percent != null;
            set
            {
                if(value == (_progress_percent == null)) _progress_percent = value ? this.progress_percent : (float?)null;
            }
        }
        bool ShouldSerializeprogress_percent() => progress_percentSpecified;
        void Resetprogress_percent() => progress_percentSpecified = false;

        private string _error_string = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string error_string
        {
            // Returns an empty string when unset. Use error_stringSpecified to tell an explicitly
            // empty message apart from an absent one.
            get => _error_string ?? "";
            set
            {
              _error_string = value;
              OnPropertyChanged("error_string");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool error_stringSpecified
        {
            get => _error_string != null;
            set
            {
                // Setting true while unset stores the getter's empty string, so the field becomes
                // present and is serialized as "".
                if(value == (_error_string == null)) _error_string = value ? this.error_string : null;
            }
        }
        bool ShouldSerializeerror_string() => error_stringSpecified;
        void Reseterror_string() => error_stringSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// The Specified setters raise no event, so clearing a field that way does not notify
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
