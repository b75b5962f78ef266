/*
 * Carries the options for opening a view: a view type, two string lists named required and
 * optional, a timeout in seconds and a list of ViewUpdateRateLimit messages. The scalar fields use
 * nullable backing fields so that an unset value stays distinct from its default. Their getters
 * still return VIEW_TYPE_READ or 0 in that case. The lists are created once and exposed only
 * through getters, and their contents are written as repeated fields under tags 2, 3 and 5.
 */
namespace Pb.CmnSys.Directory
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ViewOpenParams")]
    public class ViewOpenParams : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset, and the getter then reports VIEW_TYPE_READ. Reading view_type alone
        /// cannot tell an explicit READ from an absent one; check view_typeSpecified for that.
        /// </summary>
        private ViewType? _view_type;
        /// <summary>
        /// TwosComplement writes the enum's numeric value as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"view_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ViewType view_type
        {
            get {
                return _view_type ?? ViewType.VIEW_TYPE_READ;
            }
            set {
                _view_type = value;
                OnPropertyChanged("view_type");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool view_typeSpecified {
            get {
                return _view_type != null;
            }
            set {
                // Turning this on while unset pins VIEW_TYPE_READ into the field so it will be
                // serialized. Turning it off clears the field.
                if (value == (_view_type == null))
                    _view_type = value ? this.view_type : (ViewType?) null;
            }
        }
        private bool ShouldSerializeview_type() => view_typeSpecified;
        private void Resetview_type() => view_typeSpecified = false;

        /// <summary>
        /// The required and optional lists are plain string lists. Each element is written as its
        /// own value under its tag, in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _required = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"required", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> required
        {
            get { return _required; }
        }

        private readonly global::System.Collections.Generic.List<string> _optional = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"optional", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> optional
        {
            get { return _optional; }
        }

        /// <summary>
        /// Unset and 0 both read as 0 through the getter, and only viewTimeoutSecSpecified
        /// separates them. Only a set value is written.
        /// </summary>
        private uint? _viewTimeoutSec;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"viewTimeoutSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint viewTimeoutSec
        {
            get {
                return _viewTimeoutSec ?? default(uint);
            }
            set {
                _viewTimeoutSec = value;
                OnPropertyChanged("viewTimeoutSec");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool viewTimeoutSecSpecified {
            get {
                return _viewTimeoutSec != null;
            }
            set {
                // Turning this on while unset stores 0, so a zero timeout is written explicitly.
                // Neither direction raises PropertyChanged.
                if (value == (_viewTimeoutSec == null))
                    _viewTimeoutSec = value ? this.viewTimeoutSec : (uint?) null;
            }
        }
        private bool ShouldSerializeviewTimeoutSec() => viewTimeoutSecSpecified;
        private void ResetviewTimeoutSec() => viewTimeoutSecSpecified = false;

        /// <summary>
        /// Each element is a full message. An empty list writes nothing for tag 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ViewUpdateRateLimit> _rateLimits = new global::System.Collections.Generic.List<ViewUpdateRateLimit>();
        [global::ProtoBuf.ProtoMember(5, Name = @"rateLimits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ViewUpdateRateLimit> rateLimits
        {
            get { return _rateLimits; }
        }

        /// <summary>
        /// Holds fields read from the wire that this class has no member for, created only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
