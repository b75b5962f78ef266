/*
 * Defines the protobuf-net sub-messages for pan-tilt-zoom moves and stops inside a device command.
 * Scalar and enum fields share one pattern. A nullable backing field records whether a value was
 * given, and the public property reads it with a fallback: 0 for numbers, false for booleans, the
 * UNKNOWN member for enums. A paired Specified flag exposes and clears that presence, and a
 * private ShouldSerialize method lets protobuf-net write only values that were given.
 * Message-valued fields are plain references, written when non-null. The three DeviceCmdPTZ move
 * wrappers each pair an optional pan-tilt part with an optional zoom part.
 */
namespace Pb.CmnSys.DeviceCmds
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Optional relative zoom step: a position amount and a speed, each a 32-bit float, plus an
    /// enum for each naming its coordinate space. Every field can be left out on its own, so a
    /// receiver can tell a missing speed from a speed of 0 through zoomSpeedSpecified.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ZoomRelative")]
    public class ZoomRelative : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set, or was cleared through zoomPositionSpecified. Any
        /// assigned value, including 0, counts as present.
        /// </summary>
        private Single? _zoomPosition;
        private Single? _zoomSpeed;
        private Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace? _zoomPositionSpace;
        private Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace? _zoomSpeedSpace;
        private IExtension extensionObject;

        /// <summary>
        /// FixedSize writes the float as four raw bytes with the 32-bit wire type rather than as a
        /// varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"zoomPosition", DataFormat = DataFormat.FixedSize)]
        public Single zoomPosition
        {
            // An unset value reads as 0f, so check zoomPositionSpecified whenever 0 and absent
            // must be told apart.
            get => _zoomPosition ?? default;
            // Assigning any value, even 0f, makes the field present and therefore written. The
            // event is raised on every assignment.
            set { _zoomPosition = value; OnPropertyChanged("zoomPosition"); }
        }

        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML output and property grids. It
        /// mirrors the backing field's presence and holds no state of its own.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool zoomPositionSpecified
        {
            get => _zoomPosition != null;
            set
            {
                // Acts only when the request flips presence. Setting true on an absent field
                // stores the getter's current value, 0f, so the field becomes present with 0.
                // Setting false on a present field sets it back to null. Setting true on a present
                // field keeps its value, and false on an absent one does nothing. For example,
                // with 2.5f stored, false clears it and the getter then returns 0f. This setter
                // raises no PropertyChanged event.
                if (value == (_zoomPosition == null)) _zoomPosition = value ? zoomPosition : (Single?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this private method through its ShouldSerialize name pattern and
        /// writes tag 1 only when it returns true, so an absent value is omitted rather than sent
        /// as 0.
        /// </summary>
        private bool ShouldSerializezoomPosition() => zoomPositionSpecified;
        /// <summary>
        /// Follows the ComponentModel Reset naming pattern and clears presence the same way as
        /// setting the flag to false.
        /// </summary>
        private void ResetzoomPosition() => zoomPositionSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"zoomSpeed", DataFormat = DataFormat.FixedSize)]
        public Single zoomSpeed
        {
            get => _zoomSpeed ?? default;
            set { _zoomSpeed = value; OnPropertyChanged("zoomSpeed"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomSpeedSpecified
        {
            get => _zoomSpeed != null;
            set
            {
                if (value == (_zoomSpeed == null)) _zoomSpeed = value ? zoomSpeed : (Single?)null;
            }
        }
        private bool ShouldSerializezoomSpeed() => zoomSpeedSpecified;
        private void ResetzoomSpeed() => zoomSpeedSpecified = false;

        /// <summary>
        /// TwosComplement on an enum writes its underlying integer value as a varint.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"zoomPositionSpace", DataFormat = DataFormat.TwosComplement)]
        public Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace zoomPositionSpace
        {
            // An unset space reads as Z_RELATIVE_POSITION_SPACE_UNKNOWN. That same member can also
            // be stored explicitly, and only zoomPositionSpaceSpecified tells the two cases apart.
            get => _zoomPositionSpace ?? Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace.Z_RELATIVE_POSITION_SPACE_UNKNOWN;
            set { _zoomPositionSpace = value; OnPropertyChanged("zoomPositionSpace"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomPositionSpaceSpecified
        {
            get => _zoomPositionSpace != null;
            set
            {
                // Works the same presence toggle as the float fields. Setting true on an absent
                // field stores the UNKNOWN member returned by the getter, which is then written
                // out.
                if (value == (_zoomPositionSpace == null)) _zoomPositionSpace = value ? zoomPositionSpace : (Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace?)null;
            }
        }
        private bool ShouldSerializezoomPositionSpace() => zoomPositionSpaceSpecified;
        private void ResetzoomPositionSpace() => zoomPositionSpaceSpecified = false;

        [ProtoMember(4, IsRequired = false, Name = @"zoomSpeedSpace", DataFormat = DataFormat.TwosComplement)]
        public Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace zoomSpeedSpace
        {
            get => _zoomSpeedSpace ?? Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace.Z_RELATIVE_SPEED_SPACE_UNKNOWN;
            set { _zoomSpeedSpace = value; OnPropertyChanged("zoomSpeedSpace"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomSpeedSpaceSpecified
        {
            get => _zoomSpeedSpace != null;
            set
            {
                if (value == (_zoomSpeedSpace == null)) _zoomSpeedSpace = value ? zoomSpeedSpace : (Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace?)null;
            }
        }
        private bool ShouldSerializezoomSpeedSpace() => zoomSpeedSpaceSpecified;
        private void ResetzoomSpeedSpace() => zoomSpeedSpaceSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each value setter with the property's own name. The Specified setters bypass
        /// it, so presence changes made through them are not reported.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region IExtensible Members
        /// <summary>
        /// Gives protobuf-net an on-demand store for fields whose tags are not 1 to 4, so those
        /// fields are written back when this object is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Continuous pan-tilt motion: separate velocity sub-messages for pan and tilt, plus one space
    /// enum covering both. Either velocity may be null and is then left out, so one can be sent
    /// without the other.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"PanTiltContinuous")]
    public class PanTiltContinuous : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Reference members carry presence through null, so they need no Specified flag or
        /// ShouldSerialize method.
        /// </summary>
        private PanVelocity _panVelocity;
        private TiltVelocity _tiltVelocity;
        private Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace? _panTiltVelocitySpace;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"panVelocity", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PanVelocity panVelocity
        {
            get => _panVelocity;
            set { _panVelocity = value; OnPropertyChanged("panVelocity"); }
        }

        [ProtoMember(2, IsRequired = false, Name = @"tiltVelocity", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TiltVelocity tiltVelocity
        {
            get => _tiltVelocity;
            set { _tiltVelocity = value; OnPropertyChanged("tiltVelocity"); }
        }

        [ProtoMember(3, IsRequired = false, Name = @"panTiltVelocitySpace", DataFormat = DataFormat.TwosComplement)]
        public Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace panTiltVelocitySpace
        {
            // An absent space reads as PT_CONTINUOUS_VELOCITY_SPACE_UNKNOWN, and the UNKNOWN
            // member can also be assigned explicitly.
            get => _panTiltVelocitySpace ?? Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace.PT_CONTINUOUS_VELOCITY_SPACE_UNKNOWN;
            set { _panTiltVelocitySpace = value; OnPropertyChanged("panTiltVelocitySpace"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool panTiltVelocitySpaceSpecified
        {
            get => _panTiltVelocitySpace != null;
            set
            {
                if (value == (_panTiltVelocitySpace == null)) _panTiltVelocitySpace = value ? panTiltVelocitySpace : (Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace?)null;
            }
        }
        /// <summary>
        /// Only this enum member is gated this way; the two velocity members are written whenever
        /// they are non-null.
        /// </summary>
        private bool ShouldSerializepanTiltVelocitySpace() => panTiltVelocitySpaceSpecified;
        private void ResetpanTiltVelocitySpace() => panTiltVelocitySpaceSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Continuous zoom: one float velocity and its space enum, each optional. A present velocity of
    /// 0 is still written, unlike an absent one.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ZoomContinuous")]
    public class ZoomContinuous : IExtensible, INotifyPropertyChanged
    {
        private Single? _zoomVelocity;
        private Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace? _zoomVelocitySpace;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"zoomVelocity", DataFormat = DataFormat.FixedSize)]
        public Single zoomVelocity
        {
            get => _zoomVelocity ?? default;
            set { _zoomVelocity = value; OnPropertyChanged("zoomVelocity"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomVelocitySpecified
        {
            get => _zoomVelocity != null;
            set
            {
                // With _zoomVelocity null, setting zoomVelocitySpecified to true stores 0f, which
                // is then serialized as an explicit zero velocity.
                if (value == (_zoomVelocity == null)) _zoomVelocity = value ? zoomVelocity : (Single?)null;
            }
        }
        private bool ShouldSerializezoomVelocity() => zoomVelocitySpecified;
        private void ResetzoomVelocity() => zoomVelocitySpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"zoomVelocitySpace", DataFormat = DataFormat.TwosComplement)]
        public Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace zoomVelocitySpace
        {
            // An absent space reads as Z_CONTINUOUS_VELOCITY_SPACE_UNKNOWN.
            get => _zoomVelocitySpace ?? Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace.Z_CONTINUOUS_VELOCITY_SPACE_UNKNOWN;
            set { _zoomVelocitySpace = value; OnPropertyChanged("zoomVelocitySpace"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomVelocitySpaceSpecified
        {
            get => _zoomVelocitySpace != null;
            set
            {
                if (value == (_zoomVelocitySpace == null)) _zoomVelocitySpace = value ? zoomVelocitySpace : (Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace?)null;
            }
        }
        private bool ShouldSerializezoomVelocitySpace() => zoomVelocitySpaceSpecified;
        private void ResetzoomVelocitySpace() => zoomVelocitySpaceSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }



        /// <summary>
        /// Absolute move request with an optional pan-tilt part at tag 1 and an optional zoom part
        /// at tag 2. Either or both may be null, and a null part is not written.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = @"DeviceCmdPTZAbsolute")]
        public class DeviceCmdPTZAbsolute : IExtensible, INotifyPropertyChanged
        {
            private PanTiltAbsolute _panTiltAbsolute;
            private ZoomAbsolute _zoomAbsolute;
            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = false, Name = @"panTiltAbsolute", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PanTiltAbsolute panTiltAbsolute
            {
                get => _panTiltAbsolute;
                set { _panTiltAbsolute = value; OnPropertyChanged("panTiltAbsolute"); }
            }

            [ProtoMember(2, IsRequired = false, Name = @"zoomAbsolute", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ZoomAbsolute zoomAbsolute
            {
                get => _zoomAbsolute;
                set { _zoomAbsolute = value; OnPropertyChanged("zoomAbsolute"); }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            #region IExtensible Members
            /// <summary>
            /// Creates the unknown-field store on demand so that fields with unknown tags survive a
            /// decode and re-encode of this wrapper.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            #endregion
        }

        /// <summary>
        /// Continuous move request combining PanTiltContinuous at tag 1 and ZoomContinuous at tag
        /// 2, so one command can carry both. Each nested object applies its own presence checks
        /// when written.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = @"DeviceCmdPTZContinuous")]
        public class DeviceCmdPTZContinuous : IExtensible, INotifyPropertyChanged
        {
            private PanTiltContinuous _panTiltContinuous;
            private ZoomContinuous _zoomContinuous;
            private IExtension extensionObject;

            [ProtoMember(1, IsRequired = false, Name = @"panTiltContinuous", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PanTiltContinuous panTiltContinuous
            {
                get => _panTiltContinuous;
                set { _panTiltContinuous = value; OnPropertyChanged("panTiltContinuous"); }
            }

            [ProtoMember(2, IsRequired = false, Name = @"zoomContinuous", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ZoomContinuous zoomContinuous
            {
                get => _zoomContinuous;
                set { _zoomContinuous = value; OnPropertyChanged("zoomContinuous"); }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            #region IExtensible Members
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            #endregion
        }

        /// <summary>
        /// Relative move request whose zoom part is ZoomRelative above. All four of that type's
        /// fields are optional, so a non-null zoomRelative with nothing specified is written as an
        /// empty nested message.
        /// </summary>
        [Serializable]
        [ProtoContract(Name = @"DeviceCmdPTZRelative")]
        public class DeviceCmdPTZRelative : IExtensible, INotifyPropertyChanged
        {
            private PanTiltRelative _panTiltRelative;
            private ZoomRelative _zoomRelative;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"panTiltRelative", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PanTiltRelative panTiltRelative
        {
            get => _panTiltRelative;
            set { _panTiltRelative = value; OnPropertyChanged("panTiltRelative"); }
        }

            [ProtoMember(2, IsRequired = false, Name = @"zoomRelative", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ZoomRelative zoomRelative
            {
                get => _zoomRelative;
                set { _zoomRelative = value; OnPropertyChanged("zoomRelative"); }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// Selective stop with two optional flags, one for pan-tilt and one for zoom. Each reads false
    /// when absent. Assigning false marks it present, so false is written rather than omitted.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"DeviceCmdPTZStop")]
    public class DeviceCmdPTZStop : IExtensible, INotifyPropertyChanged
    {
        private Boolean? _pan_tilt;
        private Boolean? _zoom;
        private IExtension extensionObject;

        /// <summary>
        /// DataFormat.Default on a Boolean writes it as a varint 0 or 1.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"pan_tilt", DataFormat = DataFormat.Default)]
        public Boolean pan_tilt
        {
            get => _pan_tilt ?? default;
            set { _pan_tilt = value; OnPropertyChanged("pan_tilt"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool pan_tiltSpecified
        {
            get => _pan_tilt != null;
            set
            {
                // Setting pan_tiltSpecified to true on an absent flag stores false, the getter's
                // fallback, so false is then sent explicitly.
                if (value == (_pan_tilt == null)) _pan_tilt = value ? pan_tilt : (Boolean?)null;
            }
        }
        private bool ShouldSerializepan_tilt() => pan_tiltSpecified;
        private void Resetpan_tilt() => pan_tiltSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"zoom", DataFormat = DataFormat.Default)]
        public Boolean zoom
        {
            get => _zoom ?? default;
            set { _zoom = value; OnPropertyChanged("zoom"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool zoomSpecified
        {
            get => _zoom != null;
            set
            {
                // The zoom flag toggles the same way as pan_tilt; the two are independent, so
                // either, both or neither may be present.
                if (value == (_zoom == null)) _zoom = value ? zoom : (Boolean?)null;
            }
        }
        private bool ShouldSerializezoom() => zoomSpecified;
        private void Resetzoom() => zoomSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    /// <summary>
    /// A message with no data members. It encodes to an empty body, so the only information it
    /// carries is whether an instance is present in its parent.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"DeviceCmdPTZStopAll")]
    public class DeviceCmdPTZStopAll : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Even with no declared members, tags read into this type are kept here and written out
        /// again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// No setter in this class calls OnPropertyChanged, so the event is raised only if a
        /// subclass uses the protected method.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #region IExtensible Members
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
