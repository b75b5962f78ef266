/*
 * Carries an access-control type and two Gid references as a protobuf-net message with change
 * notification. The enum field is nullable so an unset type can be left off the wire, and its
 * getter then reports ACCESS_CONTROL_TYPE_UNKNOWN. The two Gid fields are plain references whose
 * null means absent. Each value setter raises PropertyChanged, and fields the contract lacks are
 * kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace Pb.CmnSys.Events
{
  [global::ProtoBuf.ProtoContract(Name = @"EventAccessControlInputInError")]
    [global::System.Serializable]
    public partial class EventAccessControlInputInError : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
    /// An unset type and an explicit ACCESS_CONTROL_TYPE_UNKNOWN read the same. Only
    /// access_control_typeSpecified tells them apart, and only the explicit one is written.
    /// </summary>
    private global::Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
        /// <summary>
        ///         ///Event with an invalid input object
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
              // Setting true on an unset type stores ACCESS_CONTROL_TYPE_UNKNOWN taken from the
              // getter, so that value then goes on the wire; setting false clears it without
              // raising PropertyChanged.
              set { if(value == (_access_control_type == null)){ _access_control_type = value ? access_control_type : (global::Pb.CmnSys.AccessControl.AccessControlType?) null; } }
            }
            private bool ShouldSerializeaccess_control_type() { return access_control_typeSpecified; }
            private void Resetaccess_control_type() { access_control_typeSpecified = false; }
        /// <summary>
        /// Null by default and marked DefaultValue(null), so a missing Gid is left out when writing
        /// and stays null after reading rather than becoming an empty object.
        /// </summary>
        private global::Pb.CmnSys.Gid _access_control_system_gid = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public global::Pb.CmnSys.Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid"); }
        }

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
