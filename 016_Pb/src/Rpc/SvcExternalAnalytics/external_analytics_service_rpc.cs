/*
 * Declares protobuf-net contracts for a request that carries raw image bytes and a profile-type
 * enum, and for a response that returns an overall error code plus a list of nested items. Each
 * item pairs an appearance-info message with its own error code. Optional scalars use nullable
 * backing fields with Specified flags, repeated fields are read-only lists filled in place, and
 * unknown fields are kept in each object's extension storage. The nested item type is a full
 * contract of its own and is serialized inside tag 2 of the response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.Rpc.SvcExternalAnalytics
{
    [Serializable, ProtoContract(Name = @"GenerateAppearanceInfoReq")]
    public class GenerateAppearanceInfoReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Each byte array is written as its own length-delimited tag 1 entry. The list is readonly
        /// and never null, and adding to it raises no PropertyChanged.
        /// </summary>
        private readonly List<byte[]> _raw_images = new List<byte[]>();
        [ProtoMember(1, Name = @"raw_images", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> raw_images
        {
            get { return _raw_images; }
        }

        private AppearanceProfileType? _profile_type;
        [ProtoMember(2, IsRequired = false, Name = @"profile_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppearanceProfileType profile_type
        {
            // An absent value reads as APPEARANCE_PROFILE_TYPE_UNKNOWN, so an unset field and an
            // explicitly sent unknown value look the same unless profile_typeSpecified is checked.
            get { return _profile_type ?? AppearanceProfileType.APPEARANCE_PROFILE_TYPE_UNKNOWN; }
            set { _profile_type = value; OnPropertyChanged("profile_type"); }
        }
        /// <summary>
        /// Setting this true on an absent field stores APPEARANCE_PROFILE_TYPE_UNKNOWN, so the
        /// field is then written; setting it false clears it. Either way it changes the field
        /// without raising PropertyChanged.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool profile_typeSpecified { get { return _profile_type != null; } set { if (value == (_profile_type == null)) _profile_type = value ? profile_type : (AppearanceProfileType?)null; } }
        private bool ShouldSerializeprofile_type() { return profile_typeSpecified; }
        private void Resetprofile_type() { profile_typeSpecified = false; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"GenerateAppearanceInfoRsp")]
    public class GenerateAppearanceInfoRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so that absence is tracked; the getter returns 0 when the field is absent, so
        /// overall_errorSpecified is how to tell an unset error from an explicit 0.
        /// </summary>
        private int? _overall_error;
        [ProtoMember(1, IsRequired = false, Name = @"overall_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int overall_error
        {
            get { return _overall_error ?? default(int); }
            set { _overall_error = value; OnPropertyChanged("overall_error"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool overall_errorSpecified { get { return _overall_error != null; } set { if (value == (_overall_error == null)) _overall_error = value ? overall_error : (int?)null; } }
        private bool ShouldSerializeoverall_error() { return overall_errorSpecified; }
        private void Resetoverall_error() { overall_errorSpecified = false; }

        /// <summary>
        /// A readonly list of nested items at tag 2; deserialization appends one AppearanceInfoData
        /// for each embedded message.
        /// </summary>
        private readonly List<GenerateAppearanceInfoRsp.AppearanceInfoData> _appearance_info_data = new List<GenerateAppearanceInfoRsp.AppearanceInfoData>();
        [ProtoMember(2, Name = @"appearance_info_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GenerateAppearanceInfoRsp.AppearanceInfoData> appearance_info_data
        {
            get { return _appearance_info_data; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Each item pairs an appearance-info message at tag 1 with an optional error at tag 2. It
        /// has its own PropertyChanged event and extension storage, so changes inside an item do
        /// not raise the response's event.
        /// </summary>
        [Serializable, ProtoContract(Name = @"AppearanceInfoData")]
        public class AppearanceInfoData : IExtensible, INotifyPropertyChanged
        {
            private Pb.Media.AppearanceInfo _appearance_info;
            [ProtoMember(1, IsRequired = false, Name = @"appearance_info", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
            public Pb.Media.AppearanceInfo appearance_info
            {
                get { return _appearance_info; }
                set { _appearance_info = value; OnPropertyChanged("appearance_info"); }
            }

            /// <summary>
            /// Uses the same presence scheme as overall_error: it reads 0 when absent, and
            /// errorSpecified tells absent apart from an explicit 0.
            /// </summary>
            private int? _error;
            [ProtoMember(2, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int error
            {
                get { return _error ?? default(int); }
                set { _error = value; OnPropertyChanged("error"); }
            }
            [XmlIgnore]
            [Browsable(false)]
            public bool errorSpecified { get { return _error != null; } set { if (value == (_error == null)) _error = value ? error : (int?)null; } }
            private bool ShouldSerializeerror() { return errorSpecified; }
            private void Reseterror() { errorSpecified = false; }
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
