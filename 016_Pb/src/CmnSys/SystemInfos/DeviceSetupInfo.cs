/*
 * Carries a device's capability values as a protobuf-net message: seventeen 32-bit and three
 * 64-bit unsigned fields under tags 1 to 20, plus a repeated list of RuleDescription messages
 * under tag 21. Each scalar lives in a nullable backing field, so the message can tell an unset
 * field from one set to zero. The public property reads 0 when the field is unset, its Specified
 * companion reports and toggles presence, and the ShouldSerialize and Reset methods let the
 * serializer skip absent fields. Setting a value raises PropertyChanged, but presence changes and
 * list edits do not. Tags read from the wire that no member maps are kept in the extension object,
 * so they survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.SystemInfos
{
    /// <summary>
    /// ProtoContract makes protobuf-net map the members by their ProtoMember tags. The tag numbers,
    /// not the property names, define the wire format, so renumbering a member breaks data that was
    /// already encoded.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DeviceSetupInfo")]
    public class DeviceSetupInfo : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field is absent from the message. Any stored value, including 0, counts
        /// as present and is written out.
        /// </summary>
        private uint? _general_caps;
        /// <summary>
        /// IsRequired = false makes the field optional. TwosComplement selects plain varint
        /// encoding, so a value such as 300 takes two bytes and the largest 32-bit values take
        /// five.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"general_caps", DataFormat = DataFormat.TwosComplement)]
        public uint general_caps
        {
            // An unset field reads as 0, so a caller who must tell absent from zero has to check
            // general_capsSpecified.
            get { return _general_caps ?? default(uint); }
            // Any assignment, even of 0, makes the field present and raises PropertyChanged.
            set { _general_caps = value; OnPropertyChanged("general_caps"); }
        }
        /// <summary>
        /// Hidden from XML serialization and property grids; it mirrors only whether the backing
        /// field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool general_capsSpecified
        {
            get { return _general_caps != null; }
            // Acts only when the requested state differs from the current one. With the field
            // unset, setting true stores the getter's 0, so the field becomes present with value
            // 0. With the field holding 7, setting false clears it to null, and setting true
            // leaves the 7 alone. No PropertyChanged is raised here.
            set { if (value == (_general_caps == null)) _general_caps = value ? general_caps : (uint?)null; }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming convention that protobuf-net and component-model
        /// tools look for, so an unset field is left out of the output.
        /// </summary>
        private bool ShouldSerializegeneral_caps() { return general_capsSpecified; }
        /// <summary>
        /// Returns the field to absent by clearing the backing value through the Specified setter,
        /// which raises no PropertyChanged.
        /// </summary>
        private void Resetgeneral_caps() { general_capsSpecified = false; }

        /// <summary>
        /// Tag 2 follows the same nullable pattern as tag 1, as does every scalar field down to tag
        /// 20.
        /// </summary>
        private uint? _ptz_caps;
        [ProtoMember(2, IsRequired = false, Name = @"ptz_caps", DataFormat = DataFormat.TwosComplement)]
        public uint ptz_caps
        {
            get { return _ptz_caps ?? default(uint); }
            // The setter does not compare against the old value, so assigning 5 twice raises
            // PropertyChanged twice.
            set { _ptz_caps = value; OnPropertyChanged("ptz_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool ptz_capsSpecified
        {
            get { return _ptz_caps != null; }
            set { if (value == (_ptz_caps == null)) _ptz_caps = value ? ptz_caps : (uint?)null; }
        }
        private bool ShouldSerializeptz_caps() { return ptz_capsSpecified; }
        private void Resetptz_caps() { ptz_capsSpecified = false; }

        private uint? _network_caps;
        [ProtoMember(3, IsRequired = false, Name = @"network_caps", DataFormat = DataFormat.TwosComplement)]
        public uint network_caps
        {
            // An explicit 0 here is still written to the wire, unlike an unset field, because
            // presence is decided by the null check and not by the value.
            get { return _network_caps ?? default(uint); }
            set { _network_caps = value; OnPropertyChanged("network_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool network_capsSpecified
        {
            get { return _network_caps != null; }
            set { if (value == (_network_caps == null)) _network_caps = value ? network_caps : (uint?)null; }
        }
        private bool ShouldSerializenetwork_caps() { return network_capsSpecified; }
        private void Resetnetwork_caps() { network_capsSpecified = false; }

        private uint? _compression_caps;
        [ProtoMember(4, IsRequired = false, Name = @"compression_caps", DataFormat = DataFormat.TwosComplement)]
        public uint compression_caps
        {
            get { return _compression_caps ?? default(uint); }
            set { _compression_caps = value; OnPropertyChanged("compression_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool compression_capsSpecified
        {
            get { return _compression_caps != null; }
            set { if (value == (_compression_caps == null)) _compression_caps = value ? compression_caps : (uint?)null; }
        }
        /// <summary>
        /// Returning false for an unset field means a reader of the encoded message sees the field
        /// as absent and, through its getter, as 0.
        /// </summary>
        private bool ShouldSerializecompression_caps() { return compression_capsSpecified; }
        private void Resetcompression_caps() { compression_capsSpecified = false; }

        private uint? _jpeg2k_caps;
        [ProtoMember(5, IsRequired = false, Name = @"jpeg2k_caps", DataFormat = DataFormat.TwosComplement)]
        public uint jpeg2k_caps
        {
            get { return _jpeg2k_caps ?? default(uint); }
            set { _jpeg2k_caps = value; OnPropertyChanged("jpeg2k_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool jpeg2k_capsSpecified
        {
            get { return _jpeg2k_caps != null; }
            // Toggling jpeg2k_capsSpecified to false and then to true does not restore the old
            // value. Clearing drops it, and marking the field present again stores 0.
            set { if (value == (_jpeg2k_caps == null)) _jpeg2k_caps = value ? jpeg2k_caps : (uint?)null; }
        }
        private bool ShouldSerializejpeg2k_caps() { return jpeg2k_capsSpecified; }
        private void Resetjpeg2k_caps() { jpeg2k_capsSpecified = false; }

        private uint? _mjpeg_caps;
        [ProtoMember(6, IsRequired = false, Name = @"mjpeg_caps", DataFormat = DataFormat.TwosComplement)]
        public uint mjpeg_caps
        {
            get { return _mjpeg_caps ?? default(uint); }
            set { _mjpeg_caps = value; OnPropertyChanged("mjpeg_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool mjpeg_capsSpecified
        {
            get { return _mjpeg_caps != null; }
            set { if (value == (_mjpeg_caps == null)) _mjpeg_caps = value ? mjpeg_caps : (uint?)null; }
        }
        private bool ShouldSerializemjpeg_caps() { return mjpeg_capsSpecified; }
        private void Resetmjpeg_caps() { mjpeg_capsSpecified = false; }

        private uint? _mpeg4_caps;
        [ProtoMember(7, IsRequired = false, Name = @"mpeg4_caps", DataFormat = DataFormat.TwosComplement)]
        public uint mpeg4_caps
        {
            get { return _mpeg4_caps ?? default(uint); }
            set { _mpeg4_caps = value; OnPropertyChanged("mpeg4_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool mpeg4_capsSpecified
        {
            get { return _mpeg4_caps != null; }
            set { if (value == (_mpeg4_caps == null)) _mpeg4_caps = value ? mpeg4_caps : (uint?)null; }
        }
        private bool ShouldSerializempeg4_caps() { return mpeg4_capsSpecified; }
        private void Resetmpeg4_caps() { mpeg4_capsSpecified = false; }

        private uint? _h264_caps;
        [ProtoMember(8, IsRequired = false, Name = @"h264_caps", DataFormat = DataFormat.TwosComplement)]
        public uint h264_caps
        {
            get { return _h264_caps ?? default(uint); }
            set { _h264_caps = value; OnPropertyChanged("h264_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool h264_capsSpecified
        {
            get { return _h264_caps != null; }
            set { if (value == (_h264_caps == null)) _h264_caps = value ? h264_caps : (uint?)null; }
        }
        private bool ShouldSerializeh264_caps() { return h264_capsSpecified; }
        private void Reseth264_caps() { h264_capsSpecified = false; }

        /// <summary>
        /// Tags 9, 15 and 16 hold 64-bit values, and their backing fields and Specified casts use
        /// ulong to match.
        /// </summary>
        private ulong? _acquisition_caps;
        /// <summary>
        /// A 64-bit varint takes up to ten bytes; for example, 2^40 needs 41 bits and so six bytes
        /// of seven bits each.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"acquisition_caps", DataFormat = DataFormat.TwosComplement)]
        public ulong acquisition_caps
        {
            get { return _acquisition_caps ?? default(ulong); }
            set { _acquisition_caps = value; OnPropertyChanged("acquisition_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool acquisition_capsSpecified
        {
            get { return _acquisition_caps != null; }
            set { if (value == (_acquisition_caps == null)) _acquisition_caps = value ? acquisition_caps : (ulong?)null; }
        }
        private bool ShouldSerializeacquisition_caps() { return acquisition_capsSpecified; }
        private void Resetacquisition_caps() { acquisition_capsSpecified = false; }

        private uint? _exposure_caps;
        [ProtoMember(10, IsRequired = false, Name = @"exposure_caps", DataFormat = DataFormat.TwosComplement)]
        public uint exposure_caps
        {
            get { return _exposure_caps ?? default(uint); }
            set { _exposure_caps = value; OnPropertyChanged("exposure_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool exposure_capsSpecified
        {
            get { return _exposure_caps != null; }
            set { if (value == (_exposure_caps == null)) _exposure_caps = value ? exposure_caps : (uint?)null; }
        }
        private bool ShouldSerializeexposure_caps() { return exposure_capsSpecified; }
        private void Resetexposure_caps() { exposure_capsSpecified = false; }

        private uint? _motion_caps;
        [ProtoMember(11, IsRequired = false, Name = @"motion_caps", DataFormat = DataFormat.TwosComplement)]
        public uint motion_caps
        {
            get { return _motion_caps ?? default(uint); }
            set { _motion_caps = value; OnPropertyChanged("motion_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool motion_capsSpecified
        {
            get { return _motion_caps != null; }
            set { if (value == (_motion_caps == null)) _motion_caps = value ? motion_caps : (uint?)null; }
        }
        private bool ShouldSerializemotion_caps() { return motion_capsSpecified; }
        private void Resetmotion_caps() { motion_capsSpecified = false; }

        private uint? _digital_io_caps;
        [ProtoMember(12, IsRequired = false, Name = @"digital_io_caps", DataFormat = DataFormat.TwosComplement)]
        public uint digital_io_caps
        {
            get { return _digital_io_caps ?? default(uint); }
            set { _digital_io_caps = value; OnPropertyChanged("digital_io_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool digital_io_capsSpecified
        {
            get { return _digital_io_caps != null; }
            set { if (value == (_digital_io_caps == null)) _digital_io_caps = value ? digital_io_caps : (uint?)null; }
        }
        private bool ShouldSerializedigital_io_caps() { return digital_io_capsSpecified; }
        private void Resetdigital_io_caps() { digital_io_capsSpecified = false; }

        private uint? _audio_caps;
        [ProtoMember(13, IsRequired = false, Name = @"audio_caps", DataFormat = DataFormat.TwosComplement)]
        public uint audio_caps
        {
            get { return _audio_caps ?? default(uint); }
            set { _audio_caps = value; OnPropertyChanged("audio_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool audio_capsSpecified
        {
            get { return _audio_caps != null; }
            set { if (value == (_audio_caps == null)) _audio_caps = value ? audio_caps : (uint?)null; }
        }
        private bool ShouldSerializeaudio_caps() { return audio_capsSpecified; }
        private void Resetaudio_caps() { audio_capsSpecified = false; }

        private uint? _speaker_caps;
        [ProtoMember(14, IsRequired = false, Name = @"speaker_caps", DataFormat = DataFormat.TwosComplement)]
        public uint speaker_caps
        {
            get { return _speaker_caps ?? default(uint); }
            set { _speaker_caps = value; OnPropertyChanged("speaker_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool speaker_capsSpecified
        {
            get { return _speaker_caps != null; }
            set { if (value == (_speaker_caps == null)) _speaker_caps = value ? speaker_caps : (uint?)null; }
        }
        private bool ShouldSerializespeaker_caps() { return speaker_capsSpecified; }
        private void Resetspeaker_caps() { speaker_capsSpecified = false; }

        /// <summary>
        /// Like tag 9, this 64-bit field reads as 0 when it is unset.
        /// </summary>
        private ulong? _analytic_caps;
        [ProtoMember(15, IsRequired = false, Name = @"analytic_caps", DataFormat = DataFormat.TwosComplement)]
        public ulong analytic_caps
        {
            get { return _analytic_caps ?? default(ulong); }
            set { _analytic_caps = value; OnPropertyChanged("analytic_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool analytic_capsSpecified
        {
            get { return _analytic_caps != null; }
            set { if (value == (_analytic_caps == null)) _analytic_caps = value ? analytic_caps : (ulong?)null; }
        }
        private bool ShouldSerializeanalytic_caps() { return analytic_capsSpecified; }
        private void Resetanalytic_caps() { analytic_capsSpecified = false; }

        private ulong? _acquisition_night_caps;
        [ProtoMember(16, IsRequired = false, Name = @"acquisition_night_caps", DataFormat = DataFormat.TwosComplement)]
        public ulong acquisition_night_caps
        {
            get { return _acquisition_night_caps ?? default(ulong); }
            // Because the Specified setters raise no event, a binding that watches
            // acquisition_night_caps is not told when the field is reset to absent. This holds
            // even though the getter's result may change, for example from 9 to 0.
            set { _acquisition_night_caps = value; OnPropertyChanged("acquisition_night_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool acquisition_night_capsSpecified
        {
            get { return _acquisition_night_caps != null; }
            set { if (value == (_acquisition_night_caps == null)) _acquisition_night_caps = value ? acquisition_night_caps : (ulong?)null; }
        }
        private bool ShouldSerializeacquisition_night_caps() { return acquisition_night_capsSpecified; }
        private void Resetacquisition_night_caps() { acquisition_night_capsSpecified = false; }

        private uint? _exposure_night_caps;
        [ProtoMember(17, IsRequired = false, Name = @"exposure_night_caps", DataFormat = DataFormat.TwosComplement)]
        public uint exposure_night_caps
        {
            get { return _exposure_night_caps ?? default(uint); }
            set { _exposure_night_caps = value; OnPropertyChanged("exposure_night_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool exposure_night_capsSpecified
        {
            get { return _exposure_night_caps != null; }
            set { if (value == (_exposure_night_caps == null)) _exposure_night_caps = value ? exposure_night_caps : (uint?)null; }
        }
        private bool ShouldSerializeexposure_night_caps() { return exposure_night_capsSpecified; }
        private void Resetexposure_night_caps() { exposure_night_capsSpecified = false; }

        private uint? _stream_recording_caps;
        [ProtoMember(18, IsRequired = false, Name = @"stream_recording_caps", DataFormat = DataFormat.TwosComplement)]
        public uint stream_recording_caps
        {
            get { return _stream_recording_caps ?? default(uint); }
            set { _stream_recording_caps = value; OnPropertyChanged("stream_recording_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool stream_recording_capsSpecified
        {
            get { return _stream_recording_caps != null; }
            set { if (value == (_stream_recording_caps == null)) _stream_recording_caps = value ? stream_recording_caps : (uint?)null; }
        }
        private bool ShouldSerializestream_recording_caps() { return stream_recording_capsSpecified; }
        private void Resetstream_recording_caps() { stream_recording_capsSpecified = false; }

        private uint? _profile_recording_caps;
        [ProtoMember(19, IsRequired = false, Name = @"profile_recording_caps", DataFormat = DataFormat.TwosComplement)]
        public uint profile_recording_caps
        {
            get { return _profile_recording_caps ?? default(uint); }
            set { _profile_recording_caps = value; OnPropertyChanged("profile_recording_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool profile_recording_capsSpecified
        {
            get { return _profile_recording_caps != null; }
            set { if (value == (_profile_recording_caps == null)) _profile_recording_caps = value ? profile_recording_caps : (uint?)null; }
        }
        private bool ShouldSerializeprofile_recording_caps() { return profile_recording_capsSpecified; }
        private void Resetprofile_recording_caps() { profile_recording_capsSpecified = false; }

        /// <summary>
        /// Tag 20 is the last scalar field, and tag 21 is taken by the rule list, so any new member
        /// needs a tag above 21.
        /// </summary>
        private uint? _h265_caps;
        [ProtoMember(20, IsRequired = false, Name = @"h265_caps", DataFormat = DataFormat.TwosComplement)]
        public uint h265_caps
        {
            get { return _h265_caps ?? default(uint); }
            set { _h265_caps = value; OnPropertyChanged("h265_caps"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool h265_capsSpecified
        {
            get { return _h265_caps != null; }
            set { if (value == (_h265_caps == null)) _h265_caps = value ? h265_caps : (uint?)null; }
        }
        private bool ShouldSerializeh265_caps() { return h265_capsSpecified; }
        private void Reseth265_caps() { h265_capsSpecified = false; }

        /// <summary>
        /// Created once and never replaced: the property has no setter, so protobuf-net fills this
        /// existing list when reading, and the list is never null. Adding or removing entries
        /// raises no PropertyChanged, and an empty list writes nothing for tag 21.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RuleDescription> _analytic_rule_descriptions = new global::System.Collections.Generic.List<RuleDescription>();
        /// <summary>
        /// As a repeated field it has no IsRequired flag; each RuleDescription entry is encoded as
        /// its own nested message under tag 21.
        /// </summary>
        [ProtoMember(21, Name = @"analytic_rule_descriptions", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<RuleDescription> analytic_rule_descriptions
        {
            get { return _analytic_rule_descriptions; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Within this class it is called only by the scalar setters, each passing its own property
        /// name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null and nothing is raised.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts null. protobuf-net creates it on demand to hold fields it reads but cannot map,
        /// and it writes them back out when serializing.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so the hook is reachable only through
        /// IExtensible. With createIfMissing true it allocates the store on first use; otherwise it
        /// returns whatever is already stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
