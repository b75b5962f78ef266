#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.SavedViews
{

    /// <summary>
    /// One entry of SavedView.armed_panel_map, pairing a Gid under tag 1 with a ChildPanel under
    /// tag 2. Both are plain references, so a null member is left out when written and stays null
    /// when absent on read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ArmedPanelItem")]
    [global::System.Serializable]
    public class ArmedPanelItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Gid _identifier;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid identifier
        {
            get { return _identifier;}
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one, because no comparison is made.
            set { _identifier = value; OnPropertyChanged(@"identifier"); }
        }

        private ChildPanel _child_panel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"child_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChildPanel child_panel
        {
            get { return _child_panel;}
            set { _child_panel = value; OnPropertyChanged(@"child_panel"); }
        }
        /// <summary>
        /// Keeps wire fields whose tags this class does not declare, so a message that is read and
        /// then written again still carries them. It stays null until protobuf-net stores
        /// something.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires only if a handler is attached. Scalar setters call it; changes to list contents,
        /// Specified flags and Reset methods do not.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Hands protobuf-net the store for unknown fields. With createIfMissing false and nothing
        /// stored, the result can be null instead of a new object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One saved view: its identity, panels, layout and transport settings, plus data on who last
    /// edited it, its state sequence and the application that created it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SavedView")]
    [global::System.Serializable]
    public class SavedView : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Has no Specified flag: a null Gid is simply not written, and a message without tag 1
        /// leaves it null.
        /// </summary>
        private Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid gid
        {
            get { return _gid;}
            set { _gid = value; OnPropertyChanged(@"gid"); }
        }

        /// <summary>
        /// The list reference is read-only, so protobuf-net adds decoded panels into this same
        /// list. Callers add to it or clear it rather than replacing it, and such changes raise no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChildPanel> _child_panels = new global::System.Collections.Generic.List<ChildPanel>();
        [global::ProtoBuf.ProtoMember(2, Name = @"child_panels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChildPanel> child_panels
        {
            get { return _child_panels; }
        }

        private Layout _layout;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"layout", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Layout layout
        {
            get { return _layout;}
            set { _layout = value; OnPropertyChanged(@"layout"); }
        }

        private TransportSettings _transport_settings;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"transport_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TransportSettings transport_settings
        {
            get { return _transport_settings;}
            set { _transport_settings = value; OnPropertyChanged(@"transport_settings"); }
        }

        /// <summary>
        /// Null means unset. The getter then reports 0, which only maximized_panelSpecified can
        /// tell apart from an explicit 0.
        /// </summary>
        private int? _maximized_panel;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative index takes ten bytes on the wire
        /// instead of being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"maximized_panel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maximized_panel
        {
            get { return _maximized_panel ?? default; }
            set { _maximized_panel = value; OnPropertyChanged(@"maximized_panel"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maximized_panelSpecified
        {
            get => _maximized_panel != null;
            set
            {
                // Acts only when the flag would change. Setting true on an unset field stores the
                // getter's fallback, 0 here, so it gets written. Setting false clears the field to
                // null. Setting the flag to its current value does nothing, and no event fires
                // either way.
                if (value == (_maximized_panel == null))
                    _maximized_panel = value ? maximized_panel : default(int?);
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;name&gt; to decide whether to emit tag 5 and
        /// Reset&lt;name&gt; to return the member to unset. Both go through the Specified flag.
        /// </summary>
        private bool ShouldSerializemaximized_panel() => maximized_panelSpecified;
        private void Resetmaximized_panel() => maximized_panelSpecified = false;

        private string _name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as an empty string. Setting nameSpecified to true then stores
            // "", so an empty name is written explicitly under tag 6.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged(@"name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set
            {
                if (value == (_name == null))
                    _name = value ? name : default(string);
            }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private byte[] _last_editing_user;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"last_editing_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] last_editing_user
        {
            // Returns the stored array itself, so edits made through the returned array change
            // this message.
            get { return _last_editing_user ?? null; }
            set { _last_editing_user = value; OnPropertyChanged(@"last_editing_user"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_editing_userSpecified
        {
            get => _last_editing_user != null;
            set
            {
                // The getter yields null when the field is unset, so setting this flag to true
                // leaves the array null. Only assigning an array marks the field as present.
                if (value == (_last_editing_user == null))
                    _last_editing_user = value ? last_editing_user : default(byte[]);
            }
        }
        private bool ShouldSerializelast_editing_user() => last_editing_userSpecified;
        private void Resetlast_editing_user() => last_editing_userSpecified = false;

        private string _last_editing_user_name;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"last_editing_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string last_editing_user_name
        {
            get { return _last_editing_user_name ?? ""; }
            set { _last_editing_user_name = value; OnPropertyChanged(@"last_editing_user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_editing_user_nameSpecified
        {
            get => _last_editing_user_name != null;
            set
            {
                if (value == (_last_editing_user_name == null))
                    _last_editing_user_name = value ? last_editing_user_name : default(string);
            }
        }
        private bool ShouldSerializelast_editing_user_name() => last_editing_user_nameSpecified;
        private void Resetlast_editing_user_name() => last_editing_user_nameSpecified = false;

        private ulong? _state_sequence_number;
        /// <summary>
        /// The ulong is written as an unsigned varint; for example, 300 takes two bytes. An unset
        /// field reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"state_sequence_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong state_sequence_number
        {
            get { return _state_sequence_number ?? default; }
            set { _state_sequence_number = value; OnPropertyChanged(@"state_sequence_number"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool state_sequence_numberSpecified
        {
            get => _state_sequence_number != null;
            set
            {
                if (value == (_state_sequence_number == null))
                    _state_sequence_number = value ? state_sequence_number : default(ulong?);
            }
        }
        private bool ShouldSerializestate_sequence_number() => state_sequence_numberSpecified;
        private void Resetstate_sequence_number() => state_sequence_numberSpecified = false;

        /// <summary>
        /// The pairs are stored as a list, so nothing here stops two entries from sharing an
        /// identifier. Finding a panel by Gid means scanning the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmedPanelItem> _armed_panel_map = new global::System.Collections.Generic.List<ArmedPanelItem>();
        [global::ProtoBuf.ProtoMember(10, Name = @"armed_panel_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmedPanelItem> armed_panel_map
        {
            get { return _armed_panel_map; }
        }

        private Creator? _creating_application;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"creating_application", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Creator creating_application
        {
            // An absent tag 11 reads as CREATOR_UNKNOWN. A message whose writer never set the
            // field therefore looks like one that set it to unknown, unless
            // creating_applicationSpecified is checked.
            get { return _creating_application ?? Creator.CREATOR_UNKNOWN; }
            set { _creating_application = value; OnPropertyChanged(@"creating_application"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool creating_applicationSpecified
        {
            get => _creating_application != null;
            set
            {
                if (value == (_creating_application == null))
                    _creating_application = value ? creating_application : default(Creator?);
            }
        }
        private bool ShouldSerializecreating_application() => creating_applicationSpecified;
        private void Resetcreating_application() => creating_applicationSpecified = false;

        /// <summary>
        /// Like gid, this Gid is a plain reference with no Specified flag, so null means not
        /// written.
        /// </summary>
        private Gid _creating_app_gid;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"creating_app_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid creating_app_gid
        {
            get { return _creating_app_gid;}
            set { _creating_app_gid = value; OnPropertyChanged(@"creating_app_gid"); }
        }

        private uint? _logical_id;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint logical_id
        {
            // An unset logical_id reads as 0. Use logical_idSpecified to tell it from a stored 0.
            get { return _logical_id ?? default; }
            set { _logical_id = value; OnPropertyChanged(@"logical_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool logical_idSpecified
        {
            get => _logical_id != null;
            set
            {
                if (value == (_logical_id == null))
                    _logical_id = value ? logical_id : default(uint?);
            }
        }
        private bool ShouldSerializelogical_id() => logical_idSpecified;
        private void Resetlogical_id() => logical_idSpecified = false;

        private byte[] _last_state_change_id;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"last_state_change_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] last_state_change_id
        {
            get { return _last_state_change_id ?? null; }
            set { _last_state_change_id = value; OnPropertyChanged(@"last_state_change_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_state_change_idSpecified
        {
            get => _last_state_change_id != null;
            set
            {
                // The same rule as last_editing_user applies: setting the flag to true while the
                // array is null leaves it null.
                if (value == (_last_state_change_id == null))
                    _last_state_change_id = value ? last_state_change_id : default(byte[]);
            }
        }
        private bool ShouldSerializelast_state_change_id() => last_state_change_idSpecified;
        private void Resetlast_state_change_id() => last_state_change_idSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a list of SavedView so the whole set can be written as one message, with each view
    /// nested under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SavedViewsVect")]
    [global::System.Serializable]
    public class SavedViewsVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<SavedView> _items = new global::System.Collections.Generic.List<SavedView>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SavedView> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One window: its bounds, its window state, the views it holds, and whether it is full screen
    /// and cycles through view panels.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SavedViewWindow")]
    [global::System.Serializable]
    public class SavedViewWindow : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The bounds are a nested RectF message. Null leaves tag 1 out, and a reader then sees
        /// null.
        /// </summary>
        private RectF _bounds;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RectF bounds
        {
            get { return _bounds;}
            set { _bounds = value; OnPropertyChanged(@"bounds"); }
        }

        private SavedViewWindowState? _state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SavedViewWindowState state
        {
            // An unset state reads as WINDOW_STATE_MAXIMIZED. A new SavedViewWindow therefore
            // reports maximized while stateSpecified is false and tag 2 is not written, and a
            // reader that finds no tag 2 also sees maximized.
            get { return _state ?? SavedViewWindowState.WINDOW_STATE_MAXIMIZED; }
            set { _state = value; OnPropertyChanged(@"state"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool stateSpecified
        {
            get => _state != null;
            set
            {
                // Setting the flag to true on an unset state stores WINDOW_STATE_MAXIMIZED, so
                // that state is then written explicitly.
                if (value == (_state == null))
                    _state = value ? state : default(SavedViewWindowState?);
            }
        }
        private bool ShouldSerializestate() => stateSpecified;
        private void Resetstate() => stateSpecified = false;

        /// <summary>
        /// Each SavedView in this list is written as a nested message under tag 3, in list order.
        /// Decoding appends to this same list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SavedView> _views = new global::System.Collections.Generic.List<SavedView>();
        [global::ProtoBuf.ProtoMember(3, Name = @"views", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SavedView> views
        {
            get { return _views; }
        }

        private bool? _full_screen;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"full_screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool full_screen
        {
            // An unset full_screen reads as false, the same as an explicit false. Only
            // full_screenSpecified tells the two apart.
            get { return _full_screen ?? default; }
            set { _full_screen = value; OnPropertyChanged(@"full_screen"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool full_screenSpecified
        {
            get => _full_screen != null;
            set
            {
                if (value == (_full_screen == null))
                    _full_screen = value ? full_screen : default(bool?);
            }
        }
        private bool ShouldSerializefull_screen() => full_screenSpecified;
        private void Resetfull_screen() => full_screenSpecified = false;

        private bool? _cycle_view_panels;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cycle_view_panels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool cycle_view_panels
        {
            // Follows the same rule as full_screen: false when unset, and written only once
            // assigned or flagged.
            get { return _cycle_view_panels ?? default; }
            set { _cycle_view_panels = value; OnPropertyChanged(@"cycle_view_panels"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cycle_view_panelsSpecified
        {
            get => _cycle_view_panels != null;
            set
            {
                if (value == (_cycle_view_panels == null))
                    _cycle_view_panels = value ? cycle_view_panels : default(bool?);
            }
        }
        private bool ShouldSerializecycle_view_panels() => cycle_view_panelsSpecified;
        private void Resetcycle_view_panels() => cycle_view_panelsSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Root holder for all saved windows. Each entry is a nested SavedViewWindow under tag 1, and
    /// an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Windows")]
    [global::System.Serializable]
    public class Windows : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<SavedViewWindow> _windows = new global::System.Collections.Generic.List<SavedViewWindow>();
        [global::ProtoBuf.ProtoMember(1, Name = @"windows", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SavedViewWindow> windows
        {
            get { return _windows; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Unknown tags read into Windows are kept here, as in the other classes, so they survive a
        /// write back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
