/*
 * Carries an access-control type and two Gid references as a protobuf-net message that raises
 * PropertyChanged when a value is set. The enum is kept in a nullable field so that "not given"
 * can be told apart and skipped by the serializer, while its getter reads such a gap as
 * ACCESS_CONTROL_TYPE_UNKNOWN. The Gid members need no presence flag because a null reference
 * already means absent, and unknown fields read in are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace Pb.CmnSys.Events
{
  [global::ProtoBuf.ProtoContract(Name = @"EventAccessControlInputNotInError")]
    [global::System.Serializable]
    public partial class EventAccessControlInputNotInError : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        #region SerializeableBaseViaOptions
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion

    /// <summary>
    /// Reading the property cannot show whether ACCESS_CONTROL_TYPE_UNKNOWN was set on purpose;
    /// access_control_typeSpecified can, and only a set value is written.
    /// </summary>
    private global::Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
        /// <summary>
        ///         /// Event with an input without in-band errors
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"access_control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.AccessControl.AccessControlType access_control_type
        {
            get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
            set { _access_control_type = value; OnPropertyChanged("access_control_type"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool access_control_typeSpecified
            {
              get { return _access_control_type != null; }
              // True on an unset field stores ACCESS_CONTROL_TYPE_UNKNOWN and makes it present,
              // false on a set field clears it, and any other call changes nothing.
              set { if(value == (_access_control_type == null)){ _access_control_type = value ? access_control_type : (global::Pb.CmnSys.AccessControl.AccessControlType?) null; } }
            }
            private bool ShouldSerializeaccess_control_type() { return access_control_typeSpecified; }
            private void Resetaccess_control_type() { access_control_typeSpecified = false; }
        private global::Pb.CmnSys.Gid _access_control_system_gid = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public global::Pb.CmnSys.Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid"); }
        }

        /// <summary>
        /// Read and written independently of access_control_system_gid: either, both or neither may
        /// be null, and the getter returns null rather than creating an object.
        /// </summary>
        private global::Pb.CmnSys.Gid _external_event_gid = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"external_event_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public global::Pb.CmnSys.Gid external_event_gid
        {
            get { return _external_event_gid; }
            set { _external_event_gid = value; OnPropertyChanged("external_event_gid"); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
