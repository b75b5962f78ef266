/*
 * Describes one child panel of a saved view as a protobuf-net contract. It holds a position, a
 * panel type and five optional panel payloads, one per kind of panel. Each scalar keeps a nullable
 * backing value, so "never set" differs from "set to the default". The Specified, ShouldSerialize
 * and Reset members let protobuf-net write only the values that were set. Every property setter
 * raises PropertyChanged with its own name. Fields read from the wire that this contract doesn't
 * declare are held in the extension object, so they survive a read-and-write round trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Legacy.CmnClient.SavedViews
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChildPanel")]
    public class ChildPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset. The getter then reports 0, and field 1 is left out of the output.
        /// </summary>
        private int? _position;
        private PanelType? _panel_type;
        private EmptyPanel _panel_empty;
        private MapView _panel_map_view;
        private ImagePanel _panel_image;
        private WebPanel _panel_web;
        private TTxPanel _panel_ttx;
        
        
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// TwosComplement writes a plain varint: a position of 5 takes one byte, while any negative
        /// position takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int position
        {
            get => _position ?? ((int)0);
            set { _position = value; this.OnPropertyChanged("position"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool positionSpecified
        {
            get => _position != null;
            set
            {
                // The setter acts only when the request differs from the current state. True on an
                // unset field stores the 0 the getter reports, so the field is then written. False
                // clears the field back to null. Neither path raises PropertyChanged.
                if (value == (_position == null))
                    _position = value
                        ? this.position
                        : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds these two methods by their names. If the property is renamed without
        /// renaming them, the conditional write is lost.
        /// </summary>
        private bool ShouldSerializeposition() => this.positionSpecified;
        private void Resetposition() => this.positionSpecified = false;
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "panel_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PanelType panel_type
        {
            // An unset type reads as PANEL_TYPE_UNKNOWN. Assigning PANEL_TYPE_UNKNOWN explicitly
            // still marks the field as specified, so field 15 is written.
            get => _panel_type ?? PanelType.PANEL_TYPE_UNKNOWN;
            set { _panel_type = value; this.OnPropertyChanged("panel_type"); }
        }
        
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool panel_typeSpecified
        {
            get => _panel_type != null;
            set
            {
                if (value == (_panel_type == null))
                    _panel_type = value
                        ? this.panel_type
                        : (PanelType?)null;
            }
        }
        private bool ShouldSerializepanel_type() => this.panel_typeSpecified;
        private void Resetpanel_type() => this.panel_typeSpecified = false;
        
        /// <summary>
        /// Nothing in this class ties panel_type to which of fields 100 to 104 is filled. Several
        /// can be non-null at once, and each non-null one is serialized. A null one is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = "panel_empty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EmptyPanel panel_empty
        {
            get => _panel_empty;
            set { _panel_empty = value; this.OnPropertyChanged("panel_empty"); }
        }
        
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = "panel_map_view", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapView panel_map_view
        {
            get => _panel_map_view;
            set { _panel_map_view = value; this.OnPropertyChanged("panel_map_view"); }
        }
        
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = "panel_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ImagePanel panel_image
        {
            get => _panel_image;
            set { _panel_image = value; this.OnPropertyChanged("panel_image"); }
        }
        
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = "panel_web", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WebPanel panel_web
        {
            get => _panel_web;
            set { _panel_web = value; this.OnPropertyChanged("panel_web"); }
        }
        
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = "panel_ttx", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TTxPanel panel_ttx
        {
            get => _panel_ttx;
            set { _panel_ttx = value; this.OnPropertyChanged("panel_ttx"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each assignment fires this with the exact property name, even if the new value equals
        /// the old one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Lets protobuf-net keep unknown fields per instance. With createIfMissing false it can
        /// return null when no unknown fields were read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
}
