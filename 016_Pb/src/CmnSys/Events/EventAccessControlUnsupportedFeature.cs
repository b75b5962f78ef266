/*
 * Carries an access-control type, a Gid reference and an access-control feature as a protobuf-net
 * message with change notification. Both enums are kept in nullable fields so that unset values
 * stay off the wire, and their getters read a gap as the matching UNKNOWN member. The Gid is a
 * plain reference where null means absent. Each value setter raises PropertyChanged, and fields
 * this contract does not declare are held in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
namespace Pb.CmnSys.Events
{
  [global::ProtoBuf.ProtoContract(Name = @"EventAccessControlUnsupportedFeature")]
    [global::System.Serializable]
    public partial class EventAccessControlUnsupportedFeature : global::ProtoBuf.IExtensible, INotifyPropertyChanged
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
    /// Absent reads as ACCESS_CONTROL_TYPE_UNKNOWN; an explicit ACCESS_CONTROL_TYPE_UNKNOWN reads
    /// the same but counts as present and is written.
    /// </summary>
    private global::Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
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
              set { if(value == (_access_control_type == null)){ _access_control_type = value ? access_control_type : (global::Pb.CmnSys.AccessControl.AccessControlType?) null; } }
            }
            private bool ShouldSerializeaccess_control_type() { return access_control_typeSpecified; }
            private void Resetaccess_control_type() { access_control_typeSpecified = false; }
        /// <summary>
        /// Starts as null with DefaultValue(null), so leaving it unset keeps it out of the written
        /// message and reading a message without it leaves null.
        /// </summary>
        private global::Pb.CmnSys.Gid _access_control_system_gid = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public global::Pb.CmnSys.Gid access_control_system_gid
        {
            get { return _access_control_system_gid; }
            set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid"); }
        }

        /// <summary>
        /// A second nullable enum with the same presence rules as access_control_type; absent reads
        /// as ACCESS_CONTROL_FEATURE_UNKNOWN.
        /// </summary>
        private global::Pb.CmnSys.AccessControl.AccessControlFeature? _feature;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"feature", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.CmnSys.AccessControl.AccessControlFeature feature
        {
            get { return _feature ?? Pb.CmnSys.AccessControl.AccessControlFeature.ACCESS_CONTROL_FEATURE_UNKNOWN; }
            set { _feature = value; OnPropertyChanged("feature"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool featureSpecified
            {
              get { return _feature != null; }
              // With _feature null, setting true stores ACCESS_CONTROL_FEATURE_UNKNOWN; with a
              // feature already set, setting false clears it and setting true keeps it.
              set { if(value == (_feature == null)){ _feature = value ? feature : (global::Pb.CmnSys.AccessControl.AccessControlFeature?) null; } }
            }
            private bool ShouldSerializefeature() { return featureSpecified; }
            private void Resetfeature() { featureSpecified = false; }
        /// <summary>
        /// Keeps fields met while reading that have no member here; it is built on demand when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
