/*
 * Defines the protobuf-net contracts for the cloud service: an UpdateConnectionRsp reply, plus a
 * request/reply pair to open and another to close a data-segment subscription. Open requests carry
 * a subscription id, a repeated list of DataSegmentSpec entries, a destination URL and a login
 * session token. Close requests carry the subscription id as raw bytes, plus the token. The three
 * replies share one shape: an optional int error that reads as 0 when absent. Optional fields live
 * in nullable or reference fields and are exposed through XxxSpecified and
 * ShouldSerializeX/ResetX; setters raise PropertyChanged, and unknown fields are kept in an
 * extension object.
 */
using Pb.CmnSys.Cloud;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Rpc.Server.SvcCloud
{
    /// <summary>
    /// Reply with one optional error code.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UpdateConnectionRsp")]
    public class UpdateConnectionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so that an omitted error (null) differs from an explicit 0. Reading error gives
        /// 0 either way, and errorSpecified tells the two apart.
        /// </summary>
        private int? _error;
        /// <summary>
        /// Unlike GeneralRsp.error, this field is optional: when _error is null, nothing is written
        /// for field 1.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set
            {
                // Changes presence only. Setting true while null stores 0, so a zero gets written;
                // setting false while set clears the field. Any other call does nothing and raises
                // no event.
                if (value == (_error == null))
                {
                    if (value)
                        _error = this.error;
                    else
                        _error = null;
                }
            }
        }
        /// <summary>
        /// protobuf-net and component-model tools find these by name, to decide whether to write
        /// the field and to reset it.
        /// </summary>
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by the error setter on every assignment, including one that leaves the value
        /// unchanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Keeps unknown fields from the wire so they are written back when the message is
        /// serialized again. GetExtensionObject creates the store only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to open a subscription; all four fields are optional on the wire.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"OpenDataSegmentSubscriptionReq")]
    public class OpenDataSegmentSubscriptionReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Never replaced, so callers add entries to it. Merging into an existing instance appends
        /// the decoded specs to whatever the list already holds.
        /// </summary>
        private readonly List<DataSegmentSpec> _data_segment_specs = new List<DataSegmentSpec>();
        private string _subscription_id;
        private string _destination_url;
        private string _login_session_token;

        [ProtoMember(1, IsRequired = false, Name = @"subscription_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string subscription_id
        {
            // An unset field returns "", so an empty id and a missing one look the same here;
            // subscription_idSpecified tells them apart.
            get { return _subscription_id ?? ""; }
            set { _subscription_id = value; OnPropertyChanged("subscription_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool subscription_idSpecified
        {
            get { return _subscription_id != null; }
            set
            {
                if (value == (_subscription_id == null))
                {
                    // Marking the field specified while it is null stores "", so field 1 is
                    // written as an empty string.
                    _subscription_id = value ? this.subscription_id : (string)null;
                }
            }
        }
        private bool ShouldSerializesubscription_id() { return subscription_idSpecified; }
        private void Resetsubscription_id() { subscription_idSpecified = false; }

        /// <summary>
        /// Repeated field 2. There is no presence flag, because an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"data_segment_specs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DataSegmentSpec> data_segment_specs
        {
            get { return _data_segment_specs; }
        }

        /// <summary>
        /// Optional string field 3, with the same "" fallback and presence rules as
        /// subscription_id.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"destination_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string destination_url
        {
            get { return _destination_url ?? ""; }
            set { _destination_url = value; OnPropertyChanged("destination_url"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool destination_urlSpecified
        {
            get { return _destination_url != null; }
            set
            {
                if (value == (_destination_url == null))
                {
                    _destination_url = value ? this.destination_url : (string)null;
                }
            }
        }
        private bool ShouldSerializedestination_url() { return destination_urlSpecified; }
        private void Resetdestination_url() { destination_urlSpecified = false; }

        /// <summary>
        /// Field 4 follows the same presence rules: an unset token is not written at all.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"login_session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_session_token
        {
            get { return _login_session_token ?? ""; }
            set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool login_session_tokenSpecified
        {
            get { return _login_session_token != null; }
            set
            {
                if (value == (_login_session_token == null))
                {
                    _login_session_token = value ? this.login_session_token : (string)null;
                }
            }
        }
        private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
        private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to OpenDataSegmentSubscriptionReq, with the same single optional error as
    /// UpdateConnectionRsp.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"OpenDataSegmentSubscriptionRsp")]
    public class OpenDataSegmentSubscriptionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set
            {
                if (value == (_error == null))
                {
                    if (value)
                        _error = this.error;
                    else
                        _error = null;
                }
            }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to close a subscription. Here the id is a bytes field, not the string used when
    /// opening.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CloseDataSegmentSubscriptionReq")]
    public class CloseDataSegmentSubscriptionReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A reference field, so null is the only absent state; an empty array counts as present
        /// and is written with zero length.
        /// </summary>
        private byte[] _subscription_id;
        private string _login_session_token;

        [ProtoMember(1, IsRequired = false, Name = @"subscription_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] subscription_id
        {
            // There is no fallback: an unset field reads as null, not as an empty array, so
            // callers must null-check it.
            get { return _subscription_id; }
            set { _subscription_id = value; OnPropertyChanged("subscription_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool subscription_idSpecified
        {
            get { return _subscription_id != null; }
            set
            {
                // Because the getter has no fallback, setting true while null stores null again
                // and the field stays absent; assign an array to make it present. Setting false
                // clears it.
                if (value == (_subscription_id == null))
                {
                    _subscription_id = value ? this.subscription_id : (byte[])null;
                }
            }
        }
        private bool ShouldSerializesubscription_id() { return subscription_idSpecified; }
        private void Resetsubscription_id() { subscription_idSpecified = false; }

        /// <summary>
        /// Optional string field 2, which reads as "" when unset.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"login_session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_session_token
        {
            get { return _login_session_token ?? ""; }
            set { _login_session_token = value; OnPropertyChanged("login_session_token"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool login_session_tokenSpecified
        {
            get { return _login_session_token != null; }
            set
            {
                if (value == (_login_session_token == null))
                {
                    _login_session_token = value ? this.login_session_token : (string)null;
                }
            }
        }
        private bool ShouldSerializelogin_session_token() { return login_session_tokenSpecified; }
        private void Resetlogin_session_token() { login_session_tokenSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to CloseDataSegmentSubscriptionReq, with the same optional error.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CloseDataSegmentSubscriptionRsp")]
    public class CloseDataSegmentSubscriptionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        [ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set
            {
                // Same toggle as in the other replies: setting true while unset stores 0, and
                // setting false clears the field.
                if (value == (_error == null))
                {
                    if (value)
                        _error = this.error;
                    else
                        _error = null;
                }
            }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Unknown fields read into this reply are kept here and written back on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
