#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.SavedViews.StateChange
{

    /// <summary>
    /// Root message. Fields 1 to 3 identify the view and the change, and the payload sits in field
    /// 100 or 101. Field numbers from 16 upward need two key bytes: complete_update is keyed (100
    /// &lt;&lt; 3) | 2 = 802, written as the varint 0xA2 0x06, while fields 1 to 15 fit in a single
    /// key byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StateChange")]
    public class StateChange : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Gid has no nullable wrapper and no Specified companion here, so there is no separate
        /// presence flag for field 1; whether it counts as present is carried by the Gid value
        /// alone.
        /// </summary>
        private Gid _saved_view_gid;
        /// <summary>
        /// Readers match fields by number, not by name, so changing the 1 here breaks reading of
        /// every message already stored or sent; the Name string is not part of the binary form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Gid))]
        public Gid saved_view_gid
        {
            get => _saved_view_gid;
            // Notifies on every assignment, even when the new value equals the old one, since no
            // comparison comes first. Because the ProtoMember attribute sits on the property,
            // protobuf-net fills it through this setter, so merging a stream into an instance that
            // has subscribers fires one notification per field read.
            set { _saved_view_gid = value; OnPropertyChanged(@"saved_view_gid"); }
        }
        /// <summary>
        /// Nullable so that "never set" and "set to the default enum value" stay distinct; the
        /// public property below hides the null from callers.
        /// </summary>
        private StateChangeType? _type;
        /// <summary>
        /// TwosComplement on an enum writes its underlying integer as a plain varint: a small
        /// non-negative value takes one byte after the key byte 0x10, and a negative value would
        /// take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public StateChangeType type
        {
            // An unset type reads as STATE_CHANGE_TYPE_COMPLETE_UPDATE, exactly like an explicit
            // one; only typeSpecified tells them apart, so a comparison on type alone treats a
            // missing field 2 as a complete update.
            get => _type ?? StateChangeType.STATE_CHANGE_TYPE_COMPLETE_UPDATE;
            // Any assignment, the default value included, makes typeSpecified true and therefore
            // puts field 2 on the wire.
            set { _type = value; OnPropertyChanged(@"type"); }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this bookkeeping flag from appearing as its own XML
        /// element or in property grids; it only reports or changes whether _type holds a value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get => _type != null;
            // The guard value == (_type == null) lets the write happen only when the requested
            // state differs from the current one. Setting true on an unset field stores the
            // current getter result, STATE_CHANGE_TYPE_COMPLETE_UPDATE; setting false on a set
            // field clears it to null; a matching request does nothing. The field is written
            // directly, so none of these raises PropertyChanged.
            set { if (value == (_type==null)) _type = value ? type : (StateChangeType?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name, ShouldSerialize followed by the member name,
        /// even though it is private, and leaves field 2 out of the output when it returns false.
        /// </summary>
        private bool ShouldSerializetype() => typeSpecified;
        /// <summary>
        /// Reset followed by the member name is the component-model hook for restoring a default;
        /// here it routes through typeSpecified, so a set value goes back to null and an unset one
        /// is left alone.
        /// </summary>
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// A null array already means absent, so no nullable wrapper is needed; an empty array is
        /// present and is written with length zero.
        /// </summary>
        private byte[] _state_change_id;
        /// <summary>
        /// Length-delimited field 3: key byte (3 &lt;&lt; 3) | 2 = 26, then the length, then the
        /// bytes, so a 16-byte id costs 1 + 1 + 16 = 18 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state_change_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] state_change_id
        {
            // Returns the stored array itself, so editing its elements changes this message
            // without going through the setter and without a PropertyChanged notification.
            get => _state_change_id;
            set { _state_change_id = value; OnPropertyChanged(@"state_change_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool state_change_idSpecified
        {
            get => _state_change_id != null;
            // Because the getter returns the raw field, setting this to true while the array is
            // null assigns null back and nothing changes; only false has an effect, dropping a
            // present array. To mark the id present, assign an array, even an empty one.
            set { if (value == (_state_change_id==null)) _state_change_id = value ? state_change_id : (byte[])null; }
        }
        /// <summary>
        /// Keeps field 3 off the wire only when the array is null; an empty array passes and is
        /// written as the two bytes 0x1A 0x00.
        /// </summary>
        private bool ShouldSerializestate_change_id() => state_change_idSpecified;
        private void Resetstate_change_id() => state_change_idSpecified = false;

        /// <summary>
        /// CompleteUpdate is a class declared inside StateChange, so default(CompleteUpdate) is
        /// null and a null reference here means no snapshot is carried.
        /// </summary>
        private CompleteUpdate _complete_update;
        /// <summary>
        /// A CompleteUpdate with nothing inside still counts as present: it is written as key 0xA2
        /// 0x06 followed by a zero length, and reads back as a non-null object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"complete_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CompleteUpdate))]
        public CompleteUpdate complete_update
        {
            get => _complete_update;
            // Only replacing the child raises notification here; later edits inside the
            // CompleteUpdate notify on that object, since this class does not subscribe to its
            // children.
            set { _complete_update = value; OnPropertyChanged(@"complete_update"); }
        }

        /// <summary>
        /// Nothing in StateChange clears complete_update when this is set or the reverse, and
        /// nothing checks either against type; a message with both payloads or neither is accepted
        /// as is.
        /// </summary>
        private SavedViewOp _saved_view_op;
        /// <summary>
        /// Field 101 is keyed (101 &lt;&lt; 3) | 2 = 810, written as the varint 0xAA 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"saved_view_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SavedViewOp))]
        public SavedViewOp saved_view_op
        {
            get => _saved_view_op;
            set { _saved_view_op = value; OnPropertyChanged(@"saved_view_op"); }
        }
        /// <summary>
        /// Receives every field whose number this class does not declare, for example a field
        /// numbered 4, so that serializing this instance again emits it unchanged. It remains null
        /// until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Subscribers accumulate in a multicast delegate that OnPropertyChanged reads each time a
        /// setter runs.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter in StateChange passes its own property name here; being protected and
        /// virtual, it lets a derived class observe or suppress notifications without touching the
        /// setters.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reading the delegate into a local once means a subscriber removed on another thread
            // between the null test and the call cannot turn the call into a
            // NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers nothing is allocated; otherwise each notification builds a fresh
            // PropertyChangedEventArgs carrying the property name.
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference.
        /// Extensible.GetExtensionObject creates the store on demand when createIfMissing is true
        /// and otherwise returns whatever is stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

          /// <summary>
          /// Wrapper that carries an entire SavedView as its only field, so the full view state can
          /// travel in StateChange field 100 next to the identifying fields of the root message.
          /// </summary>
          [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CompleteUpdate")]
          public class CompleteUpdate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
          {
              /// <summary>
              /// The DefaultValue attribute marks default(SavedView) as the unset value, and that
              /// is also what a CompleteUpdate read without field 1 holds.
              /// </summary>
              private SavedView _current_state;
              [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"current_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [global::System.ComponentModel.DefaultValue(default(SavedView))]
              public SavedView current_state
              {
                  get => _current_state;
                  // The SavedView instance is stored by reference, so the caller and this wrapper
                  // share it after assignment; later changes inside it raise no notification here.
                  set { _current_state = value; OnPropertyChanged(@"current_state"); }
              }
              /// <summary>
              /// Kept separate from the StateChange store: unknown fields read inside field 100
              /// stay attached to this nested object and are written back inside it.
              /// </summary>
              private global::ProtoBuf.IExtension extensionObject;
              public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
              protected virtual void OnPropertyChanged(string propertyName)
              {
                  global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                  if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
              }
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
          }
        
        /// <summary>
        /// One edit to a saved view: fields 1 and 2 record who made it, and fields 100 to 108 each
        /// hold one kind of edit as a nested message class declared below. The class places no
        /// limit on how many edit members are non-null, so code applying an op has to test each
        /// member it supports.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewOp")]
        public class SavedViewOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// Stored as raw bytes with no length or format check; any array, including an empty
            /// one, is accepted and marks field 1 present.
            /// </summary>
            private byte[] _editing_user_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"editing_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] editing_user_id
            {
                // Hands out the stored array itself; changes to its elements bypass the setter and
                // are invisible to PropertyChanged.
                get => _editing_user_id;
                set { _editing_user_id = value; OnPropertyChanged(@"editing_user_id"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool editing_user_idSpecified
            {
                get => _editing_user_id != null;
                // As with state_change_id, true cannot make a null array present, since the getter
                // hands null back; false drops a present array.
                set { if (value == (_editing_user_id==null)) _editing_user_id = value ? editing_user_id : (byte[])null; }
            }
            /// <summary>
            /// Field 1 is skipped exactly when the array is null.
            /// </summary>
            private bool ShouldSerializeediting_user_id() => editing_user_idSpecified;
            private void Resetediting_user_id() => editing_user_idSpecified = false;

            /// <summary>
            /// Null means no name was sent; the public getter never exposes that null.
            /// </summary>
            private string _editing_user_name;
            /// <summary>
            /// Strings go out length-delimited as UTF-8 bytes under key 0x12, so the length prefix
            /// counts encoded bytes, not characters.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"editing_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string editing_user_name
            {
                // Absent reads as "" and never null. A message without field 2 and one with field
                // 2 set to "" both give "", while editing_user_nameSpecified is false and true
                // respectively.
                get => _editing_user_name ?? "";
                // Assigning null is allowed: it returns the name to the unset state, still raises
                // PropertyChanged, and the getter keeps answering "".
                set { _editing_user_name = value; OnPropertyChanged(@"editing_user_name"); }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool editing_user_nameSpecified
            {
                get => _editing_user_name != null;
                // Setting true on an unset name stores "", so an empty string is written from then
                // on; setting false forgets any stored name.
                set { if (value == (_editing_user_name==null)) _editing_user_name = value ? editing_user_name : (string)null; }
            }
            /// <summary>
            /// An explicitly stored "" still passes this test and costs two bytes on the wire, 0x12
            /// 0x00.
            /// </summary>
            private bool ShouldSerializeediting_user_name() => editing_user_nameSpecified;
            private void Resetediting_user_name() => editing_user_nameSpecified = false;

            /// <summary>
            /// The members from here to set_logical_id are the edit kinds, fields 100 to 108; each
            /// type is a class nested in SavedViewOp, so null means that kind of edit is not part
            /// of this op.
            /// </summary>
            private SavedViewSetName _set_name;
            /// <summary>
            /// Field numbers are scoped per message, so field 100 here uses the same key bytes 0xA2
            /// 0x06 as complete_update in StateChange without any clash.
            /// </summary>
            [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"set_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSetName))]
            public SavedViewSetName set_name
            {
                get => _set_name;
                set { _set_name = value; OnPropertyChanged(@"set_name"); }
            }

            /// <summary>
            /// Assigning a new SavedViewSetMaximized replaces any previous one as a whole; the
            /// setter does not merge field by field.
            /// </summary>
            private SavedViewSetMaximized _set_maximized;
            [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"set_maximized", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSetMaximized))]
            public SavedViewSetMaximized set_maximized
            {
                get => _set_maximized;
                set { _set_maximized = value; OnPropertyChanged(@"set_maximized"); }
            }

            /// <summary>
            /// Field 102 holds a Layout wrapped in its own message, so an empty SavedViewSetLayout
            /// is still distinguishable from having no layout edit at all.
            /// </summary>
            private SavedViewSetLayout _set_layout;
            [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"set_layout", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSetLayout))]
            public SavedViewSetLayout set_layout
            {
                get => _set_layout;
                set { _set_layout = value; OnPropertyChanged(@"set_layout"); }
            }

            /// <summary>
            /// Field 103; the wrapper adds only presence around the ChildPanel it carries.
            /// </summary>
            private SavedViewSetChildPanel _set_child_panel;
            [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"set_child_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSetChildPanel))]
            public SavedViewSetChildPanel set_child_panel
            {
                get => _set_child_panel;
                set { _set_child_panel = value; OnPropertyChanged(@"set_child_panel"); }
            }

            /// <summary>
            /// Field 104 carries two independently optional positions; see SavedViewSwapChildPanels
            /// for how unset positions read.
            /// </summary>
            private SavedViewSwapChildPanels _swap_child_panels;
            [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"swap_child_panels", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSwapChildPanels))]
            public SavedViewSwapChildPanels swap_child_panels
            {
                get => _swap_child_panels;
                set { _swap_child_panels = value; OnPropertyChanged(@"swap_child_panels"); }
            }

            /// <summary>
            /// Field 105 leads one level deeper, to TransportOp and its four transport edit
            /// messages.
            /// </summary>
            private TransportOp _transport_op;
            [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"transport_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(TransportOp))]
            public TransportOp transport_op
            {
                get => _transport_op;
                set { _transport_op = value; OnPropertyChanged(@"transport_op"); }
            }

            /// <summary>
            /// Field 106 leads to ChildPanelOp, which names the target panel by child_panel_uuid
            /// and holds one member per panel kind.
            /// </summary>
            private ChildPanelOp _child_panel_op;
            [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"child_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(ChildPanelOp))]
            public ChildPanelOp child_panel_op
            {
                get => _child_panel_op;
                set { _child_panel_op = value; OnPropertyChanged(@"child_panel_op"); }
            }

            /// <summary>
            /// Field 107 holds ArmedPanelMapOp, whose members carry add and remove entries keyed by
            /// a Gid identifier.
            /// </summary>
            private ArmedPanelMapOp _armed_panel_map_op;
            [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"armed_panel_map_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(ArmedPanelMapOp))]
            public ArmedPanelMapOp armed_panel_map_op
            {
                get => _armed_panel_map_op;
                set { _armed_panel_map_op = value; OnPropertyChanged(@"armed_panel_map_op"); }
            }

            /// <summary>
            /// Field 108 holds SavedViewSetLogicalId, whose logical_id reads 0 when unset.
            /// </summary>
            private SavedViewSetLogicalId _set_logical_id;
            [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"set_logical_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(SavedViewSetLogicalId))]
            public SavedViewSetLogicalId set_logical_id
            {
                get => _set_logical_id;
                set { _set_logical_id = value; OnPropertyChanged(@"set_logical_id"); }
            }
            /// <summary>
            /// Field numbers 3 to 99 and anything above 108 have no member in SavedViewOp, so such
            /// fields read from the wire land here and are written back unchanged.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Handlers on a SavedViewOp hear only its own fields such as set_name; changes inside
            /// a SavedViewSetName notify on that object instead.
            /// </summary>
            protected virtual void OnPropertyChanged(string propertyName)
            {
                global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            /// <summary>
            /// Each nested message owns its own extension store; this one holds only unknown fields
            /// read directly inside SavedViewOp.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

              /// <summary>
              /// Name edit: a single optional string in field 1, where an explicitly empty name is
              /// kept distinct from a missing one through nameSpecified.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSetName")]
              public class SavedViewSetName : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  private string _name;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  public string name
                  {
                      // Reads "" when absent, so display code never sees null; check nameSpecified
                      // before treating "" as a value that was actually sent.
                      get => _name ?? "";
                      set { _name = value; OnPropertyChanged(@"name"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool nameSpecified
                  {
                      get => _name != null;
                      // true on an unset name stores "", false discards the stored name; asking
                      // for the current state again changes nothing.
                      set { if (value == (_name==null)) _name = value ? name : (string)null; }
                  }
                  private bool ShouldSerializename() => nameSpecified;
                  private void Resetname() => nameSpecified = false;
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }

              /// <summary>
              /// Single optional uint position in field 1; an explicit 0 and a missing value both
              /// read as 0 and differ only in positionSpecified.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSetMaximized")]
              public class SavedViewSetMaximized : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// Nullable so that a position of 0 sent on purpose survives a round trip as
                  /// specified.
                  /// </summary>
                  private uint? _position;
                  /// <summary>
                  /// TwosComplement on a uint is a plain varint: 5 fits in one byte, 300 becomes
                  /// 0xAC 0x02, and the largest uint needs five bytes.
                  /// </summary>
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  public uint position
                  {
                      // default(uint) makes an unset position read as 0.
                      get => _position ?? default(uint);
                      set { _position = value; OnPropertyChanged(@"position"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool positionSpecified
                  {
                      get => _position != null;
                      // Setting true while unset stores 0, so the message then writes key 0x08 and
                      // value 0x00, two bytes in all.
                      set { if (value == (_position==null)) _position = value ? position : (uint?)null; }
                  }
                  /// <summary>
                  /// Decides per instance whether field 1 is written; no other check, such as an
                  /// upper bound on position, is made.
                  /// </summary>
                  private bool ShouldSerializeposition() => positionSpecified;
                  private void Resetposition() => positionSpecified = false;
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }

              /// <summary>
              /// Wraps a Layout value as field 1; there is no Specified flag, so presence follows
              /// the Layout value alone.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSetLayout")]
              public class SavedViewSetLayout : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  private Layout _layout;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"layout", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(Layout))]
                  public Layout layout
                  {
                      // Returns the stored Layout without substitution; an unset layout reads as
                      // default(Layout).
                      get => _layout;
                      // Replacing the Layout notifies on this wrapper only, not on the SavedViewOp
                      // holding it.
                      set { _layout = value; OnPropertyChanged(@"layout"); }
                  }
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }

              /// <summary>
              /// Wraps a ChildPanel value as field 1 so it can be sent as SavedViewOp field 103.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSetChildPanel")]
              public class SavedViewSetChildPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// The same ChildPanel type also appears in ArmedPanelMapAdd.child_panel below;
                  /// both are stored by reference.
                  /// </summary>
                  private ChildPanel _child_panel;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"child_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(ChildPanel))]
                  public ChildPanel child_panel
                  {
                      get => _child_panel;
                      set { _child_panel = value; OnPropertyChanged(@"child_panel"); }
                  }
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }

              /// <summary>
              /// Two optional uint positions, fields 1 and 2, each with its own presence flag;
              /// nothing compares them, so equal positions or a single missing one are stored as
              /// given.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSwapChildPanels")]
              public class SavedViewSwapChildPanels : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  private uint? _position1;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  public uint position1
                  {
                      // An unset position1 reads 0, indistinguishable by value from an explicit 0;
                      // position1Specified is the only difference.
                      get => _position1 ?? default(uint);
                      set { _position1 = value; OnPropertyChanged(@"position1"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool position1Specified
                  {
                      get => _position1 != null;
                      // Each position's flag is independent: setting position1Specified changes
                      // nothing about position2.
                      set { if (value == (_position1==null)) _position1 = value ? position1 : (uint?)null; }
                  }
                  private bool ShouldSerializeposition1() => position1Specified;
                  private void Resetposition1() => position1Specified = false;

                  private uint? _position2;
                  /// <summary>
                  /// Field 2 varint, key byte 0x10; with position1 = 1 and position2 = 2 the body
                  /// is 0x08 0x01 0x10 0x02, four bytes.
                  /// </summary>
                  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"position2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  public uint position2
                  {
                      get => _position2 ?? default(uint);
                      set { _position2 = value; OnPropertyChanged(@"position2"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool position2Specified
                  {
                      get => _position2 != null;
                      set { if (value == (_position2==null)) _position2 = value ? position2 : (uint?)null; }
                  }
                  private bool ShouldSerializeposition2() => position2Specified;
                  private void Resetposition2() => position2Specified = false;
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }

              /// <summary>
              /// Container for the four transport edits in fields 1 to 4; like the other op
              /// classes, more than one may be non-null and this class prefers none of them.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransportOp")]
              public class TransportOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// Field 1: timeline extent with fixed-width start and end values.
                  /// </summary>
                  private TransportSetTimelineExtent _set_timeline_extent;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"set_timeline_extent", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(TransportSetTimelineExtent))]
                  public TransportSetTimelineExtent set_timeline_extent
                  {
                      get => _set_timeline_extent;
                      set { _set_timeline_extent = value; OnPropertyChanged(@"set_timeline_extent"); }
                  }

                  /// <summary>
                  /// Field 2: a stream-group time together with a SetTimeType.
                  /// </summary>
                  private TransportSetStreamGroupTime _set_stream_group_time;
                  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"set_stream_group_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(TransportSetStreamGroupTime))]
                  public TransportSetStreamGroupTime set_stream_group_time
                  {
                      get => _set_stream_group_time;
                      set { _set_stream_group_time = value; OnPropertyChanged(@"set_stream_group_time"); }
                  }

                  /// <summary>
                  /// Field 3: a TransportSettings state with the stream time it was applied at.
                  /// </summary>
                  private TransportSetStreamGroupState _set_stream_group_state;
                  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"set_stream_group_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(TransportSetStreamGroupState))]
                  public TransportSetStreamGroupState set_stream_group_state
                  {
                      get => _set_stream_group_state;
                      set { _set_stream_group_state = value; OnPropertyChanged(@"set_stream_group_state"); }
                  }

                  /// <summary>
                  /// Field 4: a float speed with two accompanying time values.
                  /// </summary>
                  private TransportSetStreamGroupSpeed _set_stream_group_speed;
                  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"set_stream_group_speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(TransportSetStreamGroupSpeed))]
                  public TransportSetStreamGroupSpeed set_stream_group_speed
                  {
                      get => _set_stream_group_speed;
                      set { _set_stream_group_speed = value; OnPropertyChanged(@"set_stream_group_speed"); }
                  }
                  /// <summary>
                  /// Unknown fields read inside a TransportOp stay here, separate from the
                  /// SavedViewOp that contains it.
                  /// </summary>
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                  /// <summary>
                  /// Extent of a timeline: start_time and end_time as fixed eight-byte signed
                  /// values, plus time_state_applied as a varint. No member compares start and end,
                  /// so an extent whose end precedes its start is stored and sent as given.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransportSetTimelineExtent")]
                  public class TransportSetTimelineExtent : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Nullable so an explicit 0 start is kept apart from a missing one.
                      /// </summary>
                      private long? _start_time;
                      /// <summary>
                      /// FixedSize sends the long as eight little-endian bytes after key 0x09, so
                      /// the field always costs nine bytes whatever the value; a varint would need
                      /// one byte for 1 but ten for any negative value.
                      /// </summary>
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                      public long start_time
                      {
                          // An unset start reads 0.
                          get => _start_time ?? default(long);
                          set { _start_time = value; OnPropertyChanged(@"start_time"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool start_timeSpecified
                      {
                          get => _start_time != null;
                          // true on an unset start stores 0, false clears a stored start; neither
                          // raises PropertyChanged.
                          set { if (value == (_start_time==null)) _start_time = value ? start_time : (long?)null; }
                      }
                      private bool ShouldSerializestart_time() => start_timeSpecified;
                      private void Resetstart_time() => start_timeSpecified = false;

                      private long? _end_time;
                      /// <summary>
                      /// Field 2 as fixed64 under key 0x11; both bounds together take eighteen
                      /// bytes when present.
                      /// </summary>
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                      public long end_time
                      {
                          // An unset end reads 0, the same as an unset start, so an empty extent
                          // reads as start 0 and end 0.
                          get => _end_time ?? default(long);
                          set { _end_time = value; OnPropertyChanged(@"end_time"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool end_timeSpecified
                      {
                          get => _end_time != null;
                          set { if (value == (_end_time==null)) _end_time = value ? end_time : (long?)null; }
                      }
                      private bool ShouldSerializeend_time() => end_timeSpecified;
                      private void Resetend_time() => end_timeSpecified = false;

                      /// <summary>
                      /// Unlike the two bounds, this long uses a varint: 1 costs one byte, 2^35 six
                      /// bytes, and -1 ten bytes.
                      /// </summary>
                      private long? _time_state_applied;
                      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_state_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long time_state_applied
                      {
                          // Reads 0 when unset; time_state_appliedSpecified reports whether field
                          // 3 was sent.
                          get => _time_state_applied ?? default(long);
                          set { _time_state_applied = value; OnPropertyChanged(@"time_state_applied"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool time_state_appliedSpecified
                      {
                          get => _time_state_applied != null;
                          set { if (value == (_time_state_applied==null)) _time_state_applied = value ? time_state_applied : (long?)null; }
                      }
                      private bool ShouldSerializetime_state_applied() => time_state_appliedSpecified;
                      private void Resettime_state_applied() => time_state_appliedSpecified = false;
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// Stream-group time edit: a varint time in field 1, a SetTimeType in field 2
                  /// that defaults to SET_TIME_TYPE_EXACT, and time_state_applied in field 3, each
                  /// independently optional.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransportSetStreamGroupTime")]
                  public class TransportSetStreamGroupTime : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Nullable so an explicit time of 0 stays specified.
                      /// </summary>
                      private long? _stream_group_time;
                      /// <summary>
                      /// A varint, so values near 10^12 take six bytes and negative ones ten;
                      /// compare the fixed-width bounds of TransportSetTimelineExtent.
                      /// </summary>
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stream_group_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long stream_group_time
                      {
                          // An unset time reads 0.
                          get => _stream_group_time ?? default(long);
                          set { _stream_group_time = value; OnPropertyChanged(@"stream_group_time"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool stream_group_timeSpecified
                      {
                          get => _stream_group_time != null;
                          set { if (value == (_stream_group_time==null)) _stream_group_time = value ? stream_group_time : (long?)null; }
                      }
                      private bool ShouldSerializestream_group_time() => stream_group_timeSpecified;
                      private void Resetstream_group_time() => stream_group_timeSpecified = false;

                      /// <summary>
                      /// Nullable enum: a missing field 2 and SET_TIME_TYPE_EXACT read the same
                      /// through set_time_type.
                      /// </summary>
                      private SetTimeType? _set_time_type;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"set_time_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public SetTimeType set_time_type
                      {
                          // A sender that omits field 2 is therefore read as SET_TIME_TYPE_EXACT
                          // by any code that looks only at set_time_type.
                          get => _set_time_type ?? SetTimeType.SET_TIME_TYPE_EXACT;
                          set { _set_time_type = value; OnPropertyChanged(@"set_time_type"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool set_time_typeSpecified
                      {
                          get => _set_time_type != null;
                          // true on an unset type stores SET_TIME_TYPE_EXACT explicitly, after
                          // which field 2 is written.
                          set { if (value == (_set_time_type==null)) _set_time_type = value ? set_time_type : (SetTimeType?)null; }
                      }
                      private bool ShouldSerializeset_time_type() => set_time_typeSpecified;
                      private void Resetset_time_type() => set_time_typeSpecified = false;

                      /// <summary>
                      /// Same name and field number as in TransportSetTimelineExtent; the number is
                      /// only meaningful within this class.
                      /// </summary>
                      private long? _time_state_applied;
                      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_state_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long time_state_applied
                      {
                          get => _time_state_applied ?? default(long);
                          set { _time_state_applied = value; OnPropertyChanged(@"time_state_applied"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool time_state_appliedSpecified
                      {
                          get => _time_state_applied != null;
                          set { if (value == (_time_state_applied==null)) _time_state_applied = value ? time_state_applied : (long?)null; }
                      }
                      private bool ShouldSerializetime_state_applied() => time_state_appliedSpecified;
                      private void Resettime_state_applied() => time_state_appliedSpecified = false;
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// State edit for a stream group: a TransportSettings message in field 1 and a
                  /// varint stream time in field 2.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransportSetStreamGroupState")]
                  public class TransportSetStreamGroupState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// With no Specified flag, presence of field 1 is carried by the
                      /// TransportSettings value held here.
                      /// </summary>
                      private TransportSettings _state;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(TransportSettings))]
                      public TransportSettings state
                      {
                          get => _state;
                          // Replacing state raises PropertyChanged here; edits inside the
                          // TransportSettings object do not.
                          set { _state = value; OnPropertyChanged(@"state"); }
                      }

                      /// <summary>
                      /// Nullable so a stream time of 0 sent on purpose stays specified.
                      /// </summary>
                      private long? _stream_time_when_state_applied;
                      /// <summary>
                      /// Varint long under key 0x10; negative times cost ten bytes.
                      /// </summary>
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stream_time_when_state_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long stream_time_when_state_applied
                      {
                          // An unset stream time reads 0.
                          get => _stream_time_when_state_applied ?? default(long);
                          set { _stream_time_when_state_applied = value; OnPropertyChanged(@"stream_time_when_state_applied"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool stream_time_when_state_appliedSpecified
                      {
                          get => _stream_time_when_state_applied != null;
                          set { if (value == (_stream_time_when_state_applied==null)) _stream_time_when_state_applied = value ? stream_time_when_state_applied : (long?)null; }
                      }
                      private bool ShouldSerializestream_time_when_state_applied() => stream_time_when_state_appliedSpecified;
                      private void Resetstream_time_when_state_applied() => stream_time_when_state_appliedSpecified = false;
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// Speed edit: a four-byte float in field 1 and two varint time values in fields
                  /// 2 and 3, all optional.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TransportSetStreamGroupSpeed")]
                  public class TransportSetStreamGroupSpeed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Nullable so a deliberate speed of 0 is told apart from no speed at all.
                      /// </summary>
                      private float? _speed;
                      /// <summary>
                      /// FixedSize float: key 0x0D plus four IEEE 754 bytes, five bytes in all for
                      /// any value.
                      /// </summary>
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                      public float speed
                      {
                          // Unset reads 0f; code that treats a speed of 0 specially needs
                          // speedSpecified to know whether 0 was actually sent.
                          get => _speed ?? default(float);
                          set { _speed = value; OnPropertyChanged(@"speed"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool speedSpecified
                      {
                          get => _speed != null;
                          // true on an unset speed stores 0f, after which 0x0D 0x00 0x00 0x00 0x00
                          // is written.
                          set { if (value == (_speed==null)) _speed = value ? speed : (float?)null; }
                      }
                      private bool ShouldSerializespeed() => speedSpecified;
                      private void Resetspeed() => speedSpecified = false;

                      private long? _time_state_applied;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time_state_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long time_state_applied
                      {
                          get => _time_state_applied ?? default(long);
                          set { _time_state_applied = value; OnPropertyChanged(@"time_state_applied"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool time_state_appliedSpecified
                      {
                          get => _time_state_applied != null;
                          set { if (value == (_time_state_applied==null)) _time_state_applied = value ? time_state_applied : (long?)null; }
                      }
                      private bool ShouldSerializetime_state_applied() => time_state_appliedSpecified;
                      private void Resettime_state_applied() => time_state_appliedSpecified = false;

                      /// <summary>
                      /// Same member name as in TransportSetStreamGroupState but field 3 here
                      /// rather than 2; the numbers belong to each class and cannot be copied
                      /// between them.
                      /// </summary>
                      private long? _stream_time_when_state_applied;
                      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stream_time_when_state_applied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                      public long stream_time_when_state_applied
                      {
                          get => _stream_time_when_state_applied ?? default(long);
                          set { _stream_time_when_state_applied = value; OnPropertyChanged(@"stream_time_when_state_applied"); }
                      }
                      [global::System.Xml.Serialization.XmlIgnore]
                      [global::System.ComponentModel.Browsable(false)]
                      public bool stream_time_when_state_appliedSpecified
                      {
                          get => _stream_time_when_state_applied != null;
                          set { if (value == (_stream_time_when_state_applied==null)) _stream_time_when_state_applied = value ? stream_time_when_state_applied : (long?)null; }
                      }
                      private bool ShouldSerializestream_time_when_state_applied() => stream_time_when_state_appliedSpecified;
                      private void Resetstream_time_when_state_applied() => stream_time_when_state_appliedSpecified = false;
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }
                
              }
                
              /// <summary>
              /// Per-panel edit: child_panel_uuid in field 1 selects the panel, and fields 100 to
              /// 106 hold one member per panel kind. The class does not check the uuid length or
              /// that only one panel member is set.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildPanelOp")]
              public class ChildPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// Raw bytes; a null array means no panel was named.
                  /// </summary>
                  private byte[] _child_panel_uuid;
                  /// <summary>
                  /// Length-delimited under key 0x0A; a 16-byte value costs 18 bytes on the wire.
                  /// </summary>
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"child_panel_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  public byte[] child_panel_uuid
                  {
                      // Returns the stored array, not a copy, so in-place edits skip
                      // PropertyChanged.
                      get => _child_panel_uuid;
                      set { _child_panel_uuid = value; OnPropertyChanged(@"child_panel_uuid"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool child_panel_uuidSpecified
                  {
                      get => _child_panel_uuid != null;
                      // true cannot make a null uuid present, as the getter returns null; false
                      // removes a present one.
                      set { if (value == (_child_panel_uuid==null)) _child_panel_uuid = value ? child_panel_uuid : (byte[])null; }
                  }
                  private bool ShouldSerializechild_panel_uuid() => child_panel_uuidSpecified;
                  private void Resetchild_panel_uuid() => child_panel_uuidSpecified = false;

                  /// <summary>
                  /// EmptyPanelOp carries no fields; a non-null instance is itself the whole
                  /// message.
                  /// </summary>
                  private EmptyPanelOp _empty_panel_op;
                  [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"empty_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(EmptyPanelOp))]
                  public EmptyPanelOp empty_panel_op
                  {
                      get => _empty_panel_op;
                      set { _empty_panel_op = value; OnPropertyChanged(@"empty_panel_op"); }
                  }

                  /// <summary>
                  /// Field 101 leads to four web panel edits.
                  /// </summary>
                  private WebPanelOp _web_panel_op;
                  [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"web_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(WebPanelOp))]
                  public WebPanelOp web_panel_op
                  {
                      get => _web_panel_op;
                      set { _web_panel_op = value; OnPropertyChanged(@"web_panel_op"); }
                  }

                  /// <summary>
                  /// Field 102 leads to map panel edits.
                  /// </summary>
                  private MapPanelOp _map_panel_op;
                  [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"map_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(MapPanelOp))]
                  public MapPanelOp map_panel_op
                  {
                      get => _map_panel_op;
                      set { _map_panel_op = value; OnPropertyChanged(@"map_panel_op"); }
                  }

                  /// <summary>
                  /// Field 103 leads to image panel edits, the largest group below with seven
                  /// members.
                  /// </summary>
                  private ImagePanelOp _image_panel_op;
                  [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"image_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(ImagePanelOp))]
                  public ImagePanelOp image_panel_op
                  {
                      get => _image_panel_op;
                      set { _image_panel_op = value; OnPropertyChanged(@"image_panel_op"); }
                  }

                  /// <summary>
                  /// Field 104 leads to Ttx panel edits.
                  /// </summary>
                  private TtxPanelOp _ttx_panel_op;
                  [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"ttx_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(TtxPanelOp))]
                  public TtxPanelOp ttx_panel_op
                  {
                      get => _ttx_panel_op;
                      set { _ttx_panel_op = value; OnPropertyChanged(@"ttx_panel_op"); }
                  }

                  /// <summary>
                  /// Field 105 holds ArmedPanelOp, which like EmptyPanelOp has no fields of its
                  /// own.
                  /// </summary>
                  private ArmedPanelOp _armed_panel_op;
                  [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"armed_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(ArmedPanelOp))]
                  public ArmedPanelOp armed_panel_op
                  {
                      get => _armed_panel_op;
                      set { _armed_panel_op = value; OnPropertyChanged(@"armed_panel_op"); }
                  }

                  /// <summary>
                  /// Field 106 leads to door swipe panel edits.
                  /// </summary>
                  private DoorSwipePanelOp _doorswipe_panel_op;
                  [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"doorswipe_panel_op", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(DoorSwipePanelOp))]
                  public DoorSwipePanelOp doorswipe_panel_op
                  {
                      get => _doorswipe_panel_op;
                      set { _doorswipe_panel_op = value; OnPropertyChanged(@"doorswipe_panel_op"); }
                  }
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                  /// <summary>
                  /// No data members: an instance conveys only that field 100 was present, written
                  /// as 0xA2 0x06 0x00. Anything else a sender puts inside is kept in
                  /// extensionObject.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmptyPanelOp")]
                  public class EmptyPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// The only state this class holds; every field read inside an EmptyPanelOp
                      /// lands here.
                      /// </summary>
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// Web panel edits in fields 1, 2, 4 and 5; number 3 is not declared, so a field
                  /// 3 read from the wire goes to extensionObject instead of being lost.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanelOp")]
                  public class WebPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Field 1: navigation to a url string.
                      /// </summary>
                      private WebPanelNavigate _webp_navigate;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"webp_navigate", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(WebPanelNavigate))]
                      public WebPanelNavigate webp_navigate
                      {
                          get => _webp_navigate;
                          set { _webp_navigate = value; OnPropertyChanged(@"webp_navigate"); }
                      }

                      /// <summary>
                      /// Field 2: a float zoom level.
                      /// </summary>
                      private WebPanelZoom _webp_zoom;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"webp_zoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(WebPanelZoom))]
                      public WebPanelZoom webp_zoom
                      {
                          get => _webp_zoom;
                          set { _webp_zoom = value; OnPropertyChanged(@"webp_zoom"); }
                      }

                      /// <summary>
                      /// Field 4: horizontal scrollbar value, zigzag-encoded.
                      /// </summary>
                      private WebPanelScrollbarX _webp_scrollbar_x;
                      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"webp_scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(WebPanelScrollbarX))]
                      public WebPanelScrollbarX webp_scrollbar_x
                      {
                          get => _webp_scrollbar_x;
                          set { _webp_scrollbar_x = value; OnPropertyChanged(@"webp_scrollbar_x"); }
                      }

                      /// <summary>
                      /// Field 5: vertical scrollbar value, zigzag-encoded like its horizontal
                      /// counterpart.
                      /// </summary>
                      private WebPanelScrollbarY _webp_scrollbar_y;
                      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"webp_scrollbar_y", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(WebPanelScrollbarY))]
                      public WebPanelScrollbarY webp_scrollbar_y
                      {
                          get => _webp_scrollbar_y;
                          set { _webp_scrollbar_y = value; OnPropertyChanged(@"webp_scrollbar_y"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                      /// <summary>
                      /// Single optional url string; an explicitly empty url is kept apart from a
                      /// missing one.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanelNavigate")]
                      public class WebPanelNavigate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          /// <summary>
                          /// Null means no url was sent.
                          /// </summary>
                          private string _url;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          public string url
                          {
                              // Reads "" when absent; nothing parses or validates the string, so
                              // any text is stored and sent as given.
                              get => _url ?? "";
                              set { _url = value; OnPropertyChanged(@"url"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool urlSpecified
                          {
                              get => _url != null;
                              // true stores "" when unset, false drops a stored url.
                              set { if (value == (_url==null)) _url = value ? url : (string)null; }
                          }
                          private bool ShouldSerializeurl() => urlSpecified;
                          private void Reseturl() => urlSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Single optional float zoom_level, sent fixed-width.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanelZoom")]
                      public class WebPanelZoom : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _zoom_level;
                          /// <summary>
                          /// Key 0x0D then four bytes: a zoom of 1.5f is written as 0x0D 0x00 0x00
                          /// 0xC0 0x3F.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zoom_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float zoom_level
                          {
                              // Unset reads 0f; zoom_levelSpecified tells a real 0 from a missing
                              // one.
                              get => _zoom_level ?? default(float);
                              set { _zoom_level = value; OnPropertyChanged(@"zoom_level"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool zoom_levelSpecified
                          {
                              get => _zoom_level != null;
                              set { if (value == (_zoom_level==null)) _zoom_level = value ? zoom_level : (float?)null; }
                          }
                          private bool ShouldSerializezoom_level() => zoom_levelSpecified;
                          private void Resetzoom_level() => zoom_levelSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Single optional int scrollbar_x encoded with zigzag, so small negative
                      /// values stay short.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanelScrollbarX")]
                      public class WebPanelScrollbarX : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private int? _scrollbar_x;
                          /// <summary>
                          /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3 before the varint, so -1 costs
                          /// one byte instead of the ten a TwosComplement int would take, and
                          /// values from -64 to 63 all fit in one byte.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                          public int scrollbar_x
                          {
                              // An unset scrollbar_x reads 0.
                              get => _scrollbar_x ?? default(int);
                              set { _scrollbar_x = value; OnPropertyChanged(@"scrollbar_x"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool scrollbar_xSpecified
                          {
                              get => _scrollbar_x != null;
                              // true stores 0 on an unset value, false clears it.
                              set { if (value == (_scrollbar_x==null)) _scrollbar_x = value ? scrollbar_x : (int?)null; }
                          }
                          private bool ShouldSerializescrollbar_x() => scrollbar_xSpecified;
                          private void Resetscrollbar_x() => scrollbar_xSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Vertical counterpart to WebPanelScrollbarX with the same encoding and
                      /// presence rules.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanelScrollbarY")]
                      public class WebPanelScrollbarY : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private int? _scrollbar_y;
                          /// <summary>
                          /// Also zigzag: 64 becomes 128 and needs two bytes, 0x80 0x01, while -64
                          /// becomes 127 and fits in one.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scrollbar_y", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                          public int scrollbar_y
                          {
                              get => _scrollbar_y ?? default(int);
                              set { _scrollbar_y = value; OnPropertyChanged(@"scrollbar_y"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool scrollbar_ySpecified
                          {
                              get => _scrollbar_y != null;
                              set { if (value == (_scrollbar_y==null)) _scrollbar_y = value ? scrollbar_y : (int?)null; }
                          }
                          private bool ShouldSerializescrollbar_y() => scrollbar_ySpecified;
                          private void Resetscrollbar_y() => scrollbar_ySpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }
                    
                  }
                    
                  /// <summary>
                  /// Map panel edits: navigation in field 1 and a region in field 100.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapPanelOp")]
                  public class MapPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// MapPanelNavigate, with a current map and two lists.
                      /// </summary>
                      private MapPanelNavigate _mapp_navigate;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapp_navigate", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(MapPanelNavigate))]
                      public MapPanelNavigate mapp_navigate
                      {
                          get => _mapp_navigate;
                          set { _mapp_navigate = value; OnPropertyChanged(@"mapp_navigate"); }
                      }

                      /// <summary>
                      /// Field 100 with a two-byte key, unlike the single key byte of
                      /// mapp_navigate.
                      /// </summary>
                      private MapPanelSetROI _mapp_set_roi;
                      [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"mapp_set_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(MapPanelSetROI))]
                      public MapPanelSetROI mapp_set_roi
                      {
                          get => _mapp_set_roi;
                          set { _mapp_set_roi = value; OnPropertyChanged(@"mapp_set_roi"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                      /// <summary>
                      /// Navigation state for a map panel: map_id in field 1 and two repeated Gid
                      /// lists in fields 2 and 3, which have no setters and are never null.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapPanelNavigate")]
                      public class MapPanelNavigate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          /// <summary>
                          /// Gid with no Specified flag; presence follows the value.
                          /// </summary>
                          private Gid _map_id;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          [global::System.ComponentModel.DefaultValue(default(Gid))]
                          public Gid map_id
                          {
                              get => _map_id;
                              set { _map_id = value; OnPropertyChanged(@"map_id"); }
                          }
                          /// <summary>
                          /// Created once with the object and never replaced, so a reference a
                          /// caller takes to it stays valid; only its contents change.
                          /// </summary>
                          private readonly global::System.Collections.Generic.List<Gid> _next_map_ids = new global::System.Collections.Generic.List<Gid>();
                          /// <summary>
                          /// Repeated and not packed: each element is written as its own field 2
                          /// entry in list order, and an empty list writes nothing, so empty and
                          /// never-filled look the same after a round trip.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(2, Name=@"next_map_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          public global::System.Collections.Generic.List<Gid> next_map_ids
                          {
                              // No setter, so protobuf-net adds elements to this existing list
                              // while reading; merging a second stream into the same instance
                              // appends rather than replaces. Adding or removing items raises no
                              // PropertyChanged.
                              get { return _next_map_ids; }
                          }
                            
                          /// <summary>
                          /// Independent of next_map_ids; nothing here prevents the same Gid from
                          /// appearing in both lists or twice in one.
                          /// </summary>
                          private readonly global::System.Collections.Generic.List<Gid> _previous_map_ids = new global::System.Collections.Generic.List<Gid>();
                          /// <summary>
                          /// Field 3 follows the same repeated rules as field 2; elements of the
                          /// two lists may be interleaved on the wire and still land in the right
                          /// list by field number.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(3, Name=@"previous_map_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          public global::System.Collections.Generic.List<Gid> previous_map_ids
                          {
                              get { return _previous_map_ids; }
                          }
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Wraps a PanelRoi in field 1; ImagePanelSetROI below uses the same PanelRoi
                      /// type.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapPanelSetROI")]
                      public class MapPanelSetROI : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private PanelRoi _roi;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          [global::System.ComponentModel.DefaultValue(default(PanelRoi))]
                          public PanelRoi roi
                          {
                              get => _roi;
                              // Replacing the PanelRoi notifies on this wrapper only.
                              set { _roi = value; OnPropertyChanged(@"roi"); }
                          }
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }
                    
                  }
                    
                  /// <summary>
                  /// Image panel edits: device and stream mode in fields 1 and 2, then gamma,
                  /// black, white, ROI, mic level and auto contrast in fields 103 to 108. Numbers 3
                  /// to 102 are undeclared, so such fields read from the wire end up in
                  /// extensionObject.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelOp")]
                  public class ImagePanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Field 1: choice of device by Gid.
                      /// </summary>
                      private ImagePanelSetDevice _imagep_set_device;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"imagep_set_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetDevice))]
                      public ImagePanelSetDevice imagep_set_device
                      {
                          get => _imagep_set_device;
                          set { _imagep_set_device = value; OnPropertyChanged(@"imagep_set_device"); }
                      }

                      /// <summary>
                      /// Field 2: a StreamMode that reads STREAM_MODE_LIVE when unset.
                      /// </summary>
                      private ImagePanelSetStreamMode _imagep_set_stream_mode;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"imagep_set_stream_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetStreamMode))]
                      public ImagePanelSetStreamMode imagep_set_stream_mode
                      {
                          get => _imagep_set_stream_mode;
                          set { _imagep_set_stream_mode = value; OnPropertyChanged(@"imagep_set_stream_mode"); }
                      }

                      /// <summary>
                      /// Field 103, with the two-byte key (103 &lt;&lt; 3) | 2 = 826, written 0xBA
                      /// 0x06.
                      /// </summary>
                      private ImagePanelSetGamma _imagep_set_gamma;
                      [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"imagep_set_gamma", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetGamma))]
                      public ImagePanelSetGamma imagep_set_gamma
                      {
                          get => _imagep_set_gamma;
                          set { _imagep_set_gamma = value; OnPropertyChanged(@"imagep_set_gamma"); }
                      }

                      /// <summary>
                      /// Field 104: black level.
                      /// </summary>
                      private ImagePanelSetBlack _imagep_set_black;
                      [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"imagep_set_black", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetBlack))]
                      public ImagePanelSetBlack imagep_set_black
                      {
                          get => _imagep_set_black;
                          set { _imagep_set_black = value; OnPropertyChanged(@"imagep_set_black"); }
                      }

                      /// <summary>
                      /// Field 105: white level; no check relates it to the black level.
                      /// </summary>
                      private ImagePanelSetWhite _imagep_set_white;
                      [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"imagep_set_white", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetWhite))]
                      public ImagePanelSetWhite imagep_set_white
                      {
                          get => _imagep_set_white;
                          set { _imagep_set_white = value; OnPropertyChanged(@"imagep_set_white"); }
                      }

                      /// <summary>
                      /// Field 106: PanelRoi region.
                      /// </summary>
                      private ImagePanelSetROI _imagep_set_roi;
                      [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"imagep_set_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetROI))]
                      public ImagePanelSetROI imagep_set_roi
                      {
                          get => _imagep_set_roi;
                          set { _imagep_set_roi = value; OnPropertyChanged(@"imagep_set_roi"); }
                      }

                      /// <summary>
                      /// Field 107: mic level.
                      /// </summary>
                      private ImagePanelSetMicLevel _imagep_set_mic_level;
                      [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"imagep_set_mic_level", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetMicLevel))]
                      public ImagePanelSetMicLevel imagep_set_mic_level
                      {
                          get => _imagep_set_mic_level;
                          set { _imagep_set_mic_level = value; OnPropertyChanged(@"imagep_set_mic_level"); }
                      }

                      /// <summary>
                      /// Field 108: auto contrast flag.
                      /// </summary>
                      private ImagePanelSetAutoContrast _imagep_set_auto_contrast;
                      [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"imagep_set_auto_contrast", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ImagePanelSetAutoContrast))]
                      public ImagePanelSetAutoContrast imagep_set_auto_contrast
                      {
                          get => _imagep_set_auto_contrast;
                          set { _imagep_set_auto_contrast = value; OnPropertyChanged(@"imagep_set_auto_contrast"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                      /// <summary>
                      /// Selects a device by Gid in field 1; the Gid is stored as given, without
                      /// any lookup.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetDevice")]
                      public class ImagePanelSetDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private Gid _device_gid;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          [global::System.ComponentModel.DefaultValue(default(Gid))]
                          public Gid device_gid
                          {
                              get => _device_gid;
                              // Notifies with the name device_gid on each assignment.
                              set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
                          }
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional StreamMode in field 1, sent as a varint.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetStreamMode")]
                      public class ImagePanelSetStreamMode : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          /// <summary>
                          /// Nullable enum so an explicit STREAM_MODE_LIVE stays specified.
                          /// </summary>
                          private StreamMode? _stream_mode;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                          public StreamMode stream_mode
                          {
                              // A missing field 1 reads STREAM_MODE_LIVE, so an op without it
                              // looks like an explicit live request unless stream_modeSpecified is
                              // checked.
                              get => _stream_mode ?? StreamMode.STREAM_MODE_LIVE;
                              set { _stream_mode = value; OnPropertyChanged(@"stream_mode"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool stream_modeSpecified
                          {
                              get => _stream_mode != null;
                              // true on an unset mode stores STREAM_MODE_LIVE explicitly.
                              set { if (value == (_stream_mode==null)) _stream_mode = value ? stream_mode : (StreamMode?)null; }
                          }
                          private bool ShouldSerializestream_mode() => stream_modeSpecified;
                          private void Resetstream_mode() => stream_modeSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional float gamma_level sent as fixed 32 bits.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetGamma")]
                      public class ImagePanelSetGamma : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _gamma_level;
                          /// <summary>
                          /// Key 0x0D plus four bytes; there is no range check, so zero, negative
                          /// or NaN values are stored and sent as given.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamma_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float gamma_level
                          {
                              // An unset gamma reads 0f.
                              get => _gamma_level ?? default(float);
                              set { _gamma_level = value; OnPropertyChanged(@"gamma_level"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool gamma_levelSpecified
                          {
                              get => _gamma_level != null;
                              set { if (value == (_gamma_level==null)) _gamma_level = value ? gamma_level : (float?)null; }
                          }
                          private bool ShouldSerializegamma_level() => gamma_levelSpecified;
                          private void Resetgamma_level() => gamma_levelSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional float black_level, same encoding as gamma.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetBlack")]
                      public class ImagePanelSetBlack : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _black_level;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"black_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float black_level
                          {
                              // Unset reads 0f; black_levelSpecified tells a real 0 from absence.
                              get => _black_level ?? default(float);
                              set { _black_level = value; OnPropertyChanged(@"black_level"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool black_levelSpecified
                          {
                              get => _black_level != null;
                              set { if (value == (_black_level==null)) _black_level = value ? black_level : (float?)null; }
                          }
                          private bool ShouldSerializeblack_level() => black_levelSpecified;
                          private void Resetblack_level() => black_levelSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional float white_level, fixed 32 bits.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetWhite")]
                      public class ImagePanelSetWhite : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _white_level;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"white_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float white_level
                          {
                              // Unset reads 0f, so an op with neither level set reads black 0 and
                              // white 0.
                              get => _white_level ?? default(float);
                              set { _white_level = value; OnPropertyChanged(@"white_level"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool white_levelSpecified
                          {
                              get => _white_level != null;
                              set { if (value == (_white_level==null)) _white_level = value ? white_level : (float?)null; }
                          }
                          private bool ShouldSerializewhite_level() => white_levelSpecified;
                          private void Resetwhite_level() => white_levelSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Wraps a PanelRoi in field 1, the same type MapPanelSetROI carries.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetROI")]
                      public class ImagePanelSetROI : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private PanelRoi _roi;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          [global::System.ComponentModel.DefaultValue(default(PanelRoi))]
                          public PanelRoi roi
                          {
                              get => _roi;
                              // Replacing the region notifies on this wrapper only.
                              set { _roi = value; OnPropertyChanged(@"roi"); }
                          }
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional float mic_level in field 1.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetMicLevel")]
                      public class ImagePanelSetMicLevel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _mic_level;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mic_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float mic_level
                          {
                              // An unset mic level reads 0f.
                              get => _mic_level ?? default(float);
                              set { _mic_level = value; OnPropertyChanged(@"mic_level"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool mic_levelSpecified
                          {
                              get => _mic_level != null;
                              set { if (value == (_mic_level==null)) _mic_level = value ? mic_level : (float?)null; }
                          }
                          private bool ShouldSerializemic_level() => mic_levelSpecified;
                          private void Resetmic_level() => mic_levelSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional bool auto_contrast in field 1.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanelSetAutoContrast")]
                      public class ImagePanelSetAutoContrast : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          /// <summary>
                          /// Nullable so an explicit false is kept apart from a missing value.
                          /// </summary>
                          private bool? _auto_contrast;
                          /// <summary>
                          /// A bool is a varint 0 or 1 under key 0x08: explicit false goes out as
                          /// 0x08 0x00, explicit true as 0x08 0x01, and unset writes nothing.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auto_contrast", DataFormat = global::ProtoBuf.DataFormat.Default)]
                          public bool auto_contrast
                          {
                              // An unset flag reads false.
                              get => _auto_contrast ?? default(bool);
                              set { _auto_contrast = value; OnPropertyChanged(@"auto_contrast"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool auto_contrastSpecified
                          {
                              get => _auto_contrast != null;
                              // true on an unset value stores false, so 0x08 0x00 is written from
                              // then on.
                              set { if (value == (_auto_contrast==null)) _auto_contrast = value ? auto_contrast : (bool?)null; }
                          }
                          private bool ShouldSerializeauto_contrast() => auto_contrastSpecified;
                          private void Resetauto_contrast() => auto_contrastSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }
                    
                  }
                    
                  /// <summary>
                  /// Ttx panel edits in fields 1, 2 and 103; numbers 3 to 102 are undeclared and go
                  /// to extensionObject when read.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TtxPanelOp")]
                  public class TtxPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Field 1: horizontal scroll as a zigzag int.
                      /// </summary>
                      private TtxPanelScrollbarX _ttxp_scrollbar_x;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ttxp_scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(TtxPanelScrollbarX))]
                      public TtxPanelScrollbarX ttxp_scrollbar_x
                      {
                          get => _ttxp_scrollbar_x;
                          set { _ttxp_scrollbar_x = value; OnPropertyChanged(@"ttxp_scrollbar_x"); }
                      }

                      /// <summary>
                      /// Field 2: vertical position given as a transaction id and an offset.
                      /// </summary>
                      private TtxPanelScrollbarY _ttxp_scrollbar_y;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ttxp_scrollbar_y", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(TtxPanelScrollbarY))]
                      public TtxPanelScrollbarY ttxp_scrollbar_y
                      {
                          get => _ttxp_scrollbar_y;
                          set { _ttxp_scrollbar_y = value; OnPropertyChanged(@"ttxp_scrollbar_y"); }
                      }

                      /// <summary>
                      /// Field 103: stream mode, keyed 0xBA 0x06.
                      /// </summary>
                      private TtxPanelSetStreamMode _ttxp_set_stream_mode;
                      [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"ttxp_set_stream_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(TtxPanelSetStreamMode))]
                      public TtxPanelSetStreamMode ttxp_set_stream_mode
                      {
                          get => _ttxp_set_stream_mode;
                          set { _ttxp_set_stream_mode = value; OnPropertyChanged(@"ttxp_set_stream_mode"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                      /// <summary>
                      /// Optional zigzag int scrollbar_x, same layout as WebPanelScrollbarX but a
                      /// separate type.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TtxPanelScrollbarX")]
                      public class TtxPanelScrollbarX : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private int? _scrollbar_x;
                          /// <summary>
                          /// ZigZag again: -3 becomes 5 and fits in one byte.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                          public int scrollbar_x
                          {
                              // An unset scrollbar_x reads 0.
                              get => _scrollbar_x ?? default(int);
                              set { _scrollbar_x = value; OnPropertyChanged(@"scrollbar_x"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool scrollbar_xSpecified
                          {
                              get => _scrollbar_x != null;
                              set { if (value == (_scrollbar_x==null)) _scrollbar_x = value ? scrollbar_x : (int?)null; }
                          }
                          private bool ShouldSerializescrollbar_x() => scrollbar_xSpecified;
                          private void Resetscrollbar_x() => scrollbar_xSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Vertical position by top_transaction_id, an unsigned 64-bit varint, and
                      /// top_offset, a zigzag int; each has its own presence flag.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TtxPanelScrollbarY")]
                      public class TtxPanelScrollbarY : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          /// <summary>
                          /// Nullable so an id of 0 sent deliberately stays specified.
                          /// </summary>
                          private ulong? _top_transaction_id;
                          /// <summary>
                          /// Plain varint: ids up to 127 take one byte, and any id at or above 2^63
                          /// takes ten.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"top_transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                          public ulong top_transaction_id
                          {
                              // An unset id reads 0.
                              get => _top_transaction_id ?? default(ulong);
                              set { _top_transaction_id = value; OnPropertyChanged(@"top_transaction_id"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool top_transaction_idSpecified
                          {
                              get => _top_transaction_id != null;
                              // true stores 0 on an unset id.
                              set { if (value == (_top_transaction_id==null)) _top_transaction_id = value ? top_transaction_id : (ulong?)null; }
                          }
                          private bool ShouldSerializetop_transaction_id() => top_transaction_idSpecified;
                          private void Resettop_transaction_id() => top_transaction_idSpecified = false;

                          /// <summary>
                          /// Nullable int offset, independent of whether the id is present.
                          /// </summary>
                          private int? _top_offset;
                          /// <summary>
                          /// ZigZag, so a negative offset such as -10 costs one byte; it maps to
                          /// 19.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top_offset", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
                          public int top_offset
                          {
                              // An unset offset reads 0.
                              get => _top_offset ?? default(int);
                              set { _top_offset = value; OnPropertyChanged(@"top_offset"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool top_offsetSpecified
                          {
                              get => _top_offset != null;
                              set { if (value == (_top_offset==null)) _top_offset = value ? top_offset : (int?)null; }
                          }
                          private bool ShouldSerializetop_offset() => top_offsetSpecified;
                          private void Resettop_offset() => top_offsetSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional StreamMode for a Ttx panel, with the same default as
                      /// ImagePanelSetStreamMode.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TtxPanelSetStreamMode")]
                      public class TtxPanelSetStreamMode : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private StreamMode? _stream_mode;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                          public StreamMode stream_mode
                          {
                              // Unset reads STREAM_MODE_LIVE.
                              get => _stream_mode ?? StreamMode.STREAM_MODE_LIVE;
                              set { _stream_mode = value; OnPropertyChanged(@"stream_mode"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool stream_modeSpecified
                          {
                              get => _stream_mode != null;
                              // true stores STREAM_MODE_LIVE explicitly.
                              set { if (value == (_stream_mode==null)) _stream_mode = value ? stream_mode : (StreamMode?)null; }
                          }
                          private bool ShouldSerializestream_mode() => stream_modeSpecified;
                          private void Resetstream_mode() => stream_modeSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }
                    
                  }

                  /// <summary>
                  /// No data members; a non-null ArmedPanelOp in ChildPanelOp field 105 carries
                  /// only its presence, written as 0xCA 0x06 0x00.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmedPanelOp")]
                  public class ArmedPanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// All fields read inside this message land here.
                      /// </summary>
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// Door swipe panel edits: stream mode in field 1 and badge size in field 2.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoorSwipePanelOp")]
                  public class DoorSwipePanelOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Field 1: stream mode.
                      /// </summary>
                      private DoorSwipePanelSetStreamMode _doorswipep_set_stream_mode;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"doorswipep_set_stream_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(DoorSwipePanelSetStreamMode))]
                      public DoorSwipePanelSetStreamMode doorswipep_set_stream_mode
                      {
                          get => _doorswipep_set_stream_mode;
                          set { _doorswipep_set_stream_mode = value; OnPropertyChanged(@"doorswipep_set_stream_mode"); }
                      }

                      /// <summary>
                      /// Field 2: a float badge size.
                      /// </summary>
                      private DoorSwipePanelSetBadgeSize _doorswipep_set_badge_size;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"doorswipep_set_badge_size", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(DoorSwipePanelSetBadgeSize))]
                      public DoorSwipePanelSetBadgeSize doorswipep_set_badge_size
                      {
                          get => _doorswipep_set_badge_size;
                          set { _doorswipep_set_badge_size = value; OnPropertyChanged(@"doorswipep_set_badge_size"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                      /// <summary>
                      /// Optional StreamMode defaulting to STREAM_MODE_LIVE like the other
                      /// stream-mode messages, but a distinct class, so an instance of one cannot
                      /// be assigned where another is expected.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoorSwipePanelSetStreamMode")]
                      public class DoorSwipePanelSetStreamMode : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private StreamMode? _stream_mode;
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                          public StreamMode stream_mode
                          {
                              // Unset reads STREAM_MODE_LIVE.
                              get => _stream_mode ?? StreamMode.STREAM_MODE_LIVE;
                              set { _stream_mode = value; OnPropertyChanged(@"stream_mode"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool stream_modeSpecified
                          {
                              get => _stream_mode != null;
                              set { if (value == (_stream_mode==null)) _stream_mode = value ? stream_mode : (StreamMode?)null; }
                          }
                          private bool ShouldSerializestream_mode() => stream_modeSpecified;
                          private void Resetstream_mode() => stream_modeSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }

                      /// <summary>
                      /// Optional float badge_size in field 1, fixed 32 bits.
                      /// </summary>
                      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoorSwipePanelSetBadgeSize")]
                      public class DoorSwipePanelSetBadgeSize : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                      {
                          private float? _badge_size;
                          /// <summary>
                          /// Key 0x0D and four bytes; the value is not range-checked.
                          /// </summary>
                          [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"badge_size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                          public float badge_size
                          {
                              // Unset reads 0f; badge_sizeSpecified tells a real 0 from absence.
                              get => _badge_size ?? default(float);
                              set { _badge_size = value; OnPropertyChanged(@"badge_size"); }
                          }
                          [global::System.Xml.Serialization.XmlIgnore]
                          [global::System.ComponentModel.Browsable(false)]
                          public bool badge_sizeSpecified
                          {
                              get => _badge_size != null;
                              set { if (value == (_badge_size==null)) _badge_size = value ? badge_size : (float?)null; }
                          }
                          private bool ShouldSerializebadge_size() => badge_sizeSpecified;
                          private void Resetbadge_size() => badge_sizeSpecified = false;
                          private global::ProtoBuf.IExtension extensionObject;
                          public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                          protected virtual void OnPropertyChanged(string propertyName)
                          {
                              global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                              if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                          }
                          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                      }
                    
                  }
                    
              }
                
              /// <summary>
              /// Add and remove entries for an armed panel map, in fields 1 and 2; both may be set
              /// in one op, and this class imposes no order between them.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmedPanelMapOp")]
              public class ArmedPanelMapOp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// Field 1: entry to add.
                  /// </summary>
                  private ArmedPanelMapAdd _armed_map_add;
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armed_map_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(ArmedPanelMapAdd))]
                  public ArmedPanelMapAdd armed_map_add
                  {
                      get => _armed_map_add;
                      set { _armed_map_add = value; OnPropertyChanged(@"armed_map_add"); }
                  }

                  /// <summary>
                  /// Field 2: entry to remove, named only by its Gid.
                  /// </summary>
                  private ArmedPanelMapRemove _armed_map_remove;
                  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"armed_map_remove", DataFormat = global::ProtoBuf.DataFormat.Default)]
                  [global::System.ComponentModel.DefaultValue(default(ArmedPanelMapRemove))]
                  public ArmedPanelMapRemove armed_map_remove
                  {
                      get => _armed_map_remove;
                      set { _armed_map_remove = value; OnPropertyChanged(@"armed_map_remove"); }
                  }
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

                  /// <summary>
                  /// An add entry: a Gid identifier in field 1 and a paired ChildPanel in field 2.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmedPanelMapAdd")]
                  public class ArmedPanelMapAdd : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Gid identifier with no Specified flag.
                      /// </summary>
                      private Gid _identifier;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(Gid))]
                      public Gid identifier
                      {
                          get => _identifier;
                          set { _identifier = value; OnPropertyChanged(@"identifier"); }
                      }

                      /// <summary>
                      /// ChildPanel, the same type SavedViewSetChildPanel wraps.
                      /// </summary>
                      private ChildPanel _child_panel;
                      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"child_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(ChildPanel))]
                      public ChildPanel child_panel
                      {
                          get => _child_panel;
                          set { _child_panel = value; OnPropertyChanged(@"child_panel"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }

                  /// <summary>
                  /// A remove entry: only the Gid identifier in field 1.
                  /// </summary>
                  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmedPanelMapRemove")]
                  public class ArmedPanelMapRemove : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
                  {
                      /// <summary>
                      /// Same field number and type as ArmedPanelMapAdd.identifier, so the two
                      /// identifiers encode identically.
                      /// </summary>
                      private Gid _identifier;
                      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
                      [global::System.ComponentModel.DefaultValue(default(Gid))]
                      public Gid identifier
                      {
                          get => _identifier;
                          set { _identifier = value; OnPropertyChanged(@"identifier"); }
                      }
                      private global::ProtoBuf.IExtension extensionObject;
                      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                      protected virtual void OnPropertyChanged(string propertyName)
                      {
                          global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                          if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                      }
                      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
                  }
                
              }
                
              /// <summary>
              /// Optional uint logical_id in field 1.
              /// </summary>
              [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SavedViewSetLogicalId")]
              public class SavedViewSetLogicalId : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
              {
                  /// <summary>
                  /// Nullable so a logical id of 0 sent on purpose stays specified.
                  /// </summary>
                  private uint? _logical_id;
                  /// <summary>
                  /// Varint: ids up to 127 take one byte, and 128 takes two, 0x80 0x01.
                  /// </summary>
                  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                  public uint logical_id
                  {
                      // An unset id reads 0.
                      get => _logical_id ?? default(uint);
                      set { _logical_id = value; OnPropertyChanged(@"logical_id"); }
                  }
                  [global::System.Xml.Serialization.XmlIgnore]
                  [global::System.ComponentModel.Browsable(false)]
                  public bool logical_idSpecified
                  {
                      get => _logical_id != null;
                      // true stores 0 on an unset id, false clears it.
                      set { if (value == (_logical_id==null)) _logical_id = value ? logical_id : (uint?)null; }
                  }
                  /// <summary>
                  /// Field 1 is left out exactly when logical_idSpecified is false.
                  /// </summary>
                  private bool ShouldSerializelogical_id() => logical_idSpecified;
                  private void Resetlogical_id() => logical_idSpecified = false;
                  private global::ProtoBuf.IExtension extensionObject;
                  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
                  protected virtual void OnPropertyChanged(string propertyName)
                  {
                      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                  }
                  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
              }
            
        }
        
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
