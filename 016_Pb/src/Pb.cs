/*
 * Defines protobuf-net message contracts for firewall actions and rules, for directory entries
 * with their access rights and status, and for consistency keys, domains, stamps and checksums.
 * Each class also raises INotifyPropertyChanged events. Scalar and string fields keep a nullable
 * backing field, so an unset value is told apart from one set to its default. The getter falls
 * back to a default, and the XxxSpecified property reports and toggles presence.
 * ShouldSerializeXxx and ResetXxx let protobuf-net write only present fields, while nested
 * messages use null for absent and repeated fields are read-only lists the serializer fills in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb
{
    namespace CmnServ
    {
        namespace Firewall
        {
            /// <summary>
            /// Holds one optional drop_rate on field 1. A freshly created ActionDrop has nothing
            /// present, so it writes no fields.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActionDrop")]
            public class ActionDrop : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means the rate was never set or was cleared through drop_rateSpecified =
                /// false. Any assigned value, including 0, marks it present.
                /// </summary>
                private uint? _drop_rate;

                /// <summary>
                /// TwosComplement writes the uint as a plain varint on field 1, so small rates stay
                /// short. For example, 100 takes one byte after the tag and 300 takes two.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"drop_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint drop_rate
                {
                    // Returns 0 when absent, so this getter alone cannot tell "unset" from "set to
                    // 0"; drop_rateSpecified can.
                    get { return _drop_rate ?? default(uint); }
                    // Any assignment, even of the current value or 0, makes the field present and
                    // then raises PropertyChanged. The value is already stored before handlers
                    // run.
                    set { _drop_rate = value; OnPropertyChanged(@"drop_rate"); }
                }
                /// <summary>
                /// Hidden from XmlSerializer and property grids because it only mirrors whether
                /// _drop_rate holds a value, not data of its own.
                /// </summary>
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool drop_rateSpecified
                {
                    get { return _drop_rate != null; }
                    // Acts only when the requested state differs from the current one. True on an
                    // absent field stores the getter's 0, so the field becomes present with value
                    // 0. False on a present field clears it, and true on a present field leaves
                    // the value alone. This setter never raises PropertyChanged.
                    set { if (value == (_drop_rate == null)) _drop_rate = value ? this.drop_rate : (uint?)null; }
                }
                /// <summary>
                /// protobuf-net finds this method through the ShouldSerialize naming pattern.
                /// Returning false keeps field 1 out of the output.
                /// </summary>
                private bool ShouldSerializedrop_rate() { return drop_rateSpecified; }
                /// <summary>
                /// Reset naming pattern: drops the rate back to absent through the Specified
                /// setter, so no PropertyChanged event follows.
                /// </summary>
                private void Resetdrop_rate() { drop_rateSpecified = false; }

                /// <summary>
                /// Raised by the value property setters with the protobuf field name, here
                /// "drop_rate".
                /// </summary>
                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    // Does nothing when there are no subscribers. Handlers run synchronously
                    // inside the setter, so an exception from a handler comes out of the setter
                    // after the new value is stored.
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                /// <summary>
                /// Stays null until protobuf-net requests extension storage with createIfMissing
                /// set to true.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                /// <summary>
                /// Explicit interface implementation, reachable only through an IExtensible
                /// reference. Extensible.GetExtensionObject creates the object into the ref field
                /// on demand, or otherwise returns whatever is already stored there.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Firewall
        {
            /// <summary>
            /// Uses the same presence pattern as ActionDrop, with a single optional limit_kbps on
            /// field 1.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActionThroughput")]
            public class ActionThroughput : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means no limit was given. An explicit 0 is present and is serialized,
                /// unlike an absent value.
                /// </summary>
                private uint? _limit_kbps;

                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"limit_kbps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public uint limit_kbps
                {
                    // An absent limit reads as 0, the same as an explicit 0, so consumers that
                    // need the difference must check limit_kbpsSpecified.
                    get { return _limit_kbps ?? default(uint); }
                    set { _limit_kbps = value; OnPropertyChanged(@"limit_kbps"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool limit_kbpsSpecified
                {
                    get { return _limit_kbps != null; }
                    // True on an absent limit stores 0 and makes it present. False drops any
                    // value, so a later read returns 0 again.
                    set { if (value == (_limit_kbps == null)) _limit_kbps = value ? this.limit_kbps : (uint?)null; }
                }
                /// <summary>
                /// Returning false here omits field 1 from the output entirely.
                /// </summary>
                private bool ShouldSerializelimit_kbps() { return limit_kbpsSpecified; }
                private void Resetlimit_kbps() { limit_kbpsSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Firewall
        {
            /// <summary>
            /// Combines an action type on field 1 with up to seven sub-messages on fields 201–207,
            /// each kept independently. Nothing in this class ties the chosen type to which
            /// sub-message is filled, and nothing stops several from being set at once.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Action")]
            public class Action : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means no type was set; the getter then reports ACTION_TYPE_BLOCK.
                /// </summary>
                private ActionType? _type;

                /// <summary>
                /// The enum's numeric value is written as a varint on field 1, and only when
                /// typeSpecified is true.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ActionType type
                {
                    // Falls back to ACTION_TYPE_BLOCK. An Action with no type set therefore reads
                    // as a block action, even though nothing is serialized for field 1.
                    get { return _type ?? ActionType.ACTION_TYPE_BLOCK; }
                    set { _type = value; OnPropertyChanged(@"type"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool typeSpecified
                {
                    get { return _type != null; }
                    // True on an absent type stores ACTION_TYPE_BLOCK explicitly, so it is written
                    // out. False removes it, and the getter falls back to that same value.
                    set { if (value == (_type == null)) _type = value ? this.type : (ActionType?)null; }
                }
                private bool ShouldSerializetype() { return typeSpecified; }
                private void Resettype() { typeSpecified = false; }
                /// <summary>
                /// Sub-message fields carry presence in the reference itself: null means absent.
                /// They have no Specified or ShouldSerialize helper.
                /// </summary>
                private ActionBlock _action_block;
                /// <summary>
                /// Each sub-message is written length-delimited on its own field number, and only
                /// when its reference is non-null.
                /// </summary>
                [global::ProtoBuf.ProtoMember(201, IsRequired = false, Name = @"action_block", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionBlock action_block
                {
                    get { return _action_block; }
                    // Assigning null removes the sub-message and still raises PropertyChanged. The
                    // instance is held by reference, so later edits to it show through this Action
                    // without any event from the Action.
                    set { _action_block = value; OnPropertyChanged(@"action_block"); }
                }

                private ActionCorrupt _action_corrupt;
                /// <summary>
                /// A non-null but empty instance is still written, as field 202 with zero length.
                /// Null writes nothing.
                /// </summary>
                [global::ProtoBuf.ProtoMember(202, IsRequired = false, Name = @"action_corrupt", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionCorrupt action_corrupt
                {
                    get { return _action_corrupt; }
                    set { _action_corrupt = value; OnPropertyChanged(@"action_corrupt"); }
                }

                private ActionDelay _action_delay;
                [global::ProtoBuf.ProtoMember(203, IsRequired = false, Name = @"action_delay", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionDelay action_delay
                {
                    get { return _action_delay; }
                    // Setting this does not clear any other action_* field; each of the seven is
                    // replaced only by its own setter.
                    set { _action_delay = value; OnPropertyChanged(@"action_delay"); }
                }

                private ActionReorder _action_reorder;
                [global::ProtoBuf.ProtoMember(204, IsRequired = false, Name = @"action_reorder", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionReorder action_reorder
                {
                    get { return _action_reorder; }
                    set { _action_reorder = value; OnPropertyChanged(@"action_reorder"); }
                }

                private ActionDuplicate _action_duplicate;
                [global::ProtoBuf.ProtoMember(205, IsRequired = false, Name = @"action_duplicate", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionDuplicate action_duplicate
                {
                    get { return _action_duplicate; }
                    set { _action_duplicate = value; OnPropertyChanged(@"action_duplicate"); }
                }

                private ActionDrop _action_drop;
                [global::ProtoBuf.ProtoMember(206, IsRequired = false, Name = @"action_drop", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionDrop action_drop
                {
                    get { return _action_drop; }
                    // This holds an ActionDrop whose own drop_rate presence is tracked inside that
                    // object, not here.
                    set { _action_drop = value; OnPropertyChanged(@"action_drop"); }
                }

                private ActionThroughput _action_throughput;
                [global::ProtoBuf.ProtoMember(207, IsRequired = false, Name = @"action_throughput", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public ActionThroughput action_throughput
                {
                    get { return _action_throughput; }
                    // Replacing the ActionThroughput here does not unhook or notify the previous
                    // instance.
                    set { _action_throughput = value; OnPropertyChanged(@"action_throughput"); }
                }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    // Raised with names such as "type" or "action_drop". Changes made inside a
                    // sub-message produce no event on this Action.
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Firewall
        {
            /// <summary>
            /// Pairs a filter on field 1 with an action on field 2. Either may be null, and that
            /// field is then left out; Rule does not check that both are set.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rule")]
            public class Rule : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                private Filter _filter;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public Filter filter
                {
                    get { return _filter; }
                    // Rule subscribes to nothing on its children, so edits inside filter or action
                    // raise no event on the Rule itself.
                    set { _filter = value; OnPropertyChanged(@"filter"); }
                }

                private Action _action;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public Action action
                {
                    get { return _action; }
                    // Assigning the same Action instance again still raises PropertyChanged.
                    set { _action = value; OnPropertyChanged(@"action"); }
                }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Directory
        {
            /// <summary>
            /// Groups read and write permission sets with an explicit ACL. Each is an optional
            /// nested message on fields 1–3 and is omitted when null.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccessRights")]
            public class AccessRights : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Written out with its full name because the type lives under Pb.CmnSys.Users,
                /// outside this Directory namespace.
                /// </summary>
                private global::Pb.CmnSys.Users.PermissionsSet _read_permissions_set;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"read_permissions_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public global::Pb.CmnSys.Users.PermissionsSet read_permissions_set
                {
                    get { return _read_permissions_set; }
                    set { _read_permissions_set = value; OnPropertyChanged(@"read_permissions_set"); }
                }

                /// <summary>
                /// Stored and written independently of the read set. Nothing here copies, merges or
                /// compares the two sets.
                /// </summary>
                private global::Pb.CmnSys.Users.PermissionsSet _write_permissions_set;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"write_permissions_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public global::Pb.CmnSys.Users.PermissionsSet write_permissions_set
                {
                    get { return _write_permissions_set; }
                    set { _write_permissions_set = value; OnPropertyChanged(@"write_permissions_set"); }
                }

                /// <summary>
                /// Null and an empty Acl differ on the wire: null writes nothing, while an empty
                /// instance writes field 3 with zero length.
                /// </summary>
                private global::Pb.CmnSys.Acl _explicit_acl;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"explicit_acl", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public global::Pb.CmnSys.Acl explicit_acl
                {
                    get { return _explicit_acl; }
                    set { _explicit_acl = value; OnPropertyChanged(@"explicit_acl"); }
                }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        
            /// <summary>
            /// Describes a directory entry by path, a repeated attribute list and optional access
            /// rights.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Entry")]
            public class Entry : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means absent. An explicit "" is present and is serialized as an empty
                /// string on field 1.
                /// </summary>
                private string _path;

                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string path
                {
                    // Absent reads as "", never null, so callers need no null check. They must use
                    // pathSpecified to tell an absent path from an empty one.
                    get { return _path ?? ""; }
                    // Assigning null makes the path absent again, after which the getter returns
                    // "" and field 1 is not written.
                    set { _path = value; OnPropertyChanged(@"path"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool pathSpecified
                {
                    get { return _path != null; }
                    // True on an absent path stores "", so an empty string is written. False drops
                    // the path.
                    set { if (value == (_path == null)) _path = value ? this.path : null; }
                }
                private bool ShouldSerializepath() { return pathSpecified; }
                private void Resetpath() { pathSpecified = false; }
                /// <summary>
                /// Created once and readonly, so the list is never replaced. protobuf-net adds
                /// decoded items to it, so deserializing into an existing Entry appends to the
                /// attributes it already holds.
                /// </summary>
                private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Attribute> _attributes = new global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Attribute>();
                /// <summary>
                /// Has no presence helper: an empty list writes nothing, and each element is
                /// written as its own field-2 entry in list order.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, Name = @"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<global::Pb.CmnSys.Directory.Attribute> attributes
                {
                    // Getter only. Callers change contents through Add, Remove or Clear, and none
                    // of these raise PropertyChanged.
                    get { return _attributes; }
                }

                private AccessRights _access_rights;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"access_rights", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public AccessRights access_rights
                {
                    get { return _access_rights; }
                    // Null removes the access rights, so field 3 is not written.
                    set { _access_rights = value; OnPropertyChanged(@"access_rights"); }
                }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        
            /// <summary>
            /// Pairs an optional entry on field 1 with an optional archive flag on field 2.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatusInfo")]
            public class StatusInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                private Entry _entry;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
                [global::System.ComponentModel.DefaultValue(null)]
                public Entry entry
                {
                    get { return _entry; }
                    set { _entry = value; OnPropertyChanged(@"entry"); }
                }

                /// <summary>
                /// Tri-state: null for unset, false, or true. Only the last two are serialized.
                /// </summary>
                private bool? _archive;

                /// <summary>
                /// When present, the bool is written as a varint 0 or 1 on field 2.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"archive", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public bool archive
                {
                    // Absent reads as false, the same as an explicit false; archiveSpecified
                    // separates the two.
                    get { return _archive ?? default(bool); }
                    set { _archive = value; OnPropertyChanged(@"archive"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool archiveSpecified
                {
                    get { return _archive != null; }
                    // True on an absent flag stores false explicitly, so a 0 is written for field
                    // 2.
                    set { if (value == (_archive == null)) _archive = value ? this.archive : (bool?)null; }
                }
                private bool ShouldSerializearchive() { return archiveSpecified; }
                private void Resetarchive() { archiveSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        
            /// <summary>
            /// Identifies an entity by a cluster string and raw id bytes, and carries the entity's
            /// list of StatusInfo records.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EntityStatusInfos")]
            public class EntityStatusInfos : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means absent; the getter below turns that into "".
                /// </summary>
                private string _cluster_compat_id;
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"cluster_compat_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string cluster_compat_id
                {
                    get { return _cluster_compat_id ?? ""; }
                    set { _cluster_compat_id = value; OnPropertyChanged(@"cluster_compat_id"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool cluster_compat_idSpecified
                {
                    get { return _cluster_compat_id != null; }
                    // True on an absent id stores "", which is then written as an empty string.
                    // False removes it.
                    set { if (value == (_cluster_compat_id == null)) _cluster_compat_id = value ? this.cluster_compat_id : null; }
                }
                private bool ShouldSerializecluster_compat_id() { return cluster_compat_idSpecified; }
                private void Resetcluster_compat_id() { cluster_compat_idSpecified = false; }

                /// <summary>
                /// The array is held by reference, not copied, so changes to the caller's array
                /// after assignment change what is later serialized. A zero-length array is
                /// non-null, so it counts as present and is written as an empty field 2.
                /// </summary>
                private byte[] _entity_id;
                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"entity_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public byte[] entity_id
                {
                    // Unlike the string fields, absent reads as null here, because default(byte[])
                    // is null. Callers must null-check the result or test entity_idSpecified.
                    get { return _entity_id ?? default(byte[]); }
                    set { _entity_id = value; OnPropertyChanged(@"entity_id"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool entity_idSpecified
                {
                    get { return _entity_id != null; }
                    // False clears the stored bytes, making the field absent.
                    set { if (value == (_entity_id == null)) _entity_id = value ? this.entity_id : (byte[])null; }
                }
                private bool ShouldSerializeentity_id() { return entity_idSpecified; }
                private void Resetentity_id() { entity_idSpecified = false; }
                /// <summary>
                /// Never null and never replaced. Deserializing appends StatusInfo items in wire
                /// order, and each one is written as its own field-3 entry.
                /// </summary>
                private readonly global::System.Collections.Generic.List<StatusInfo> _status_infos = new global::System.Collections.Generic.List<StatusInfo>();
                [global::ProtoBuf.ProtoMember(3, Name = @"status_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<StatusInfo> status_infos
                {
                    // Contents are changed through the list's own methods, with no PropertyChanged
                    // event.
                    get { return _status_infos; }
                }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Consistency
        {
            /// <summary>
            /// Wraps one optional byte string on field 1.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Key")]
            public class Key : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Presence is the array reference itself: new byte[0] is present and written with
                /// zero length, while null is absent. The array is stored without copying.
                /// </summary>
                private byte[] _data;
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public byte[] data
                {
                    // Returns null when absent, since the fallback is also null.
                    get { return _data ?? default(byte[]); }
                    set { _data = value; OnPropertyChanged(@"data"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool dataSpecified
                {
                    get { return _data != null; }
                    set { if (value == (_data == null)) _data = value ? this.data : (byte[])null; }
                }
                private bool ShouldSerializedata() { return dataSpecified; }
                private void Resetdata() { dataSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Consistency
        {
            /// <summary>
            /// Wraps one optional byte string on field 1, with presence handled like Key.data.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Domain")]
            public class Domain : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Held by reference, so mutating the assigned array afterwards changes the bytes
                /// this Domain serializes.
                /// </summary>
                private byte[] _domain;
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public byte[] domain
                {
                    // Null when absent; use domainSpecified, or null-check, before reading the
                    // bytes.
                    get { return _domain ?? default(byte[]); }
                    set { _domain = value; OnPropertyChanged(@"domain"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool domainSpecified
                {
                    get { return _domain != null; }
                    set { if (value == (_domain == null)) _domain = value ? this.domain : (byte[])null; }
                }
                private bool ShouldSerializedomain() { return domainSpecified; }
                private void Resetdomain() { domainSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Consistency
        {
            /// <summary>
            /// Holds an optional 64-bit time written at fixed width and optional clock bytes, each
            /// with its own presence.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Stamp")]
            public class Stamp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                /// <summary>
                /// Null means no time was set; an explicit 0 is present and is written.
                /// </summary>
                private ulong? _time;
                /// <summary>
                /// FixedSize makes time a fixed64, always 8 bytes after the tag. For example, 1
                /// takes 8 bytes where a varint would take 1, but large values never grow to a
                /// varint's 9 or 10 bytes.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public ulong time
                {
                    // Absent reads as 0, the same as an explicit 0.
                    get { return _time ?? default(ulong); }
                    set { _time = value; OnPropertyChanged(@"time"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool timeSpecified
                {
                    get { return _time != null; }
                    // True on an absent time stores 0, so an 8-byte zero is written. False drops
                    // it.
                    set { if (value == (_time == null)) _time = value ? this.time : (ulong?)null; }
                }
                private bool ShouldSerializetime() { return timeSpecified; }
                private void Resettime() { timeSpecified = false; }

                /// <summary>
                /// Independent of time: either may be present without the other. The array is
                /// stored by reference.
                /// </summary>
                private byte[] _clock;
                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"clock", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public byte[] clock
                {
                    // Null when absent; clockSpecified reports the same thing.
                    get { return _clock ?? default(byte[]); }
                    set { _clock = value; OnPropertyChanged(@"clock"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool clockSpecified
                {
                    get { return _clock != null; }
                    set { if (value == (_clock == null)) _clock = value ? this.clock : (byte[])null; }
                }
                private bool ShouldSerializeclock() { return clockSpecified; }
                private void Resetclock() { clockSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
        namespace Consistency
        {
            /// <summary>
            /// Holds two optional unsigned 64-bit values, crc_full and crc_data, each written at
            /// fixed width with its own presence.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Print")]
            public class Print : global::ProtoBuf.IExtensible, INotifyPropertyChanged
            {
                private ulong? _crc_full;
                /// <summary>
                /// As a fixed64, every present value costs exactly 8 bytes plus the tag, whatever
                /// its magnitude.
                /// </summary>
                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"crc_full", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public ulong crc_full
                {
                    // Absent reads as 0, so an explicit 0 and absence look alike;
                    // crc_fullSpecified tells them apart.
                    get { return _crc_full ?? default(ulong); }
                    set { _crc_full = value; OnPropertyChanged(@"crc_full"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool crc_fullSpecified
                {
                    get { return _crc_full != null; }
                    // True on an absent value stores 0, which is then written. False clears it
                    // without raising PropertyChanged.
                    set { if (value == (_crc_full == null)) _crc_full = value ? this.crc_full : (ulong?)null; }
                }
                private bool ShouldSerializecrc_full() { return crc_fullSpecified; }
                private void Resetcrc_full() { crc_fullSpecified = false; }

                /// <summary>
                /// Tracked separately from crc_full: setting or clearing one never changes the
                /// other's presence.
                /// </summary>
                private ulong? _crc_data;
                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"crc_data", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public ulong crc_data
                {
                    // Returns 0 when absent, like crc_full.
                    get { return _crc_data ?? default(ulong); }
                    set { _crc_data = value; OnPropertyChanged(@"crc_data"); }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool crc_dataSpecified
                {
                    get { return _crc_data != null; }
                    // Same toggle rule as crc_fullSpecified: only a change of presence has an
                    // effect, and true on an absent value stores 0.
                    set { if (value == (_crc_data == null)) _crc_data = value ? this.crc_data : (ulong?)null; }
                }
                private bool ShouldSerializecrc_data() { return crc_dataSpecified; }
                private void Resetcrc_data() { crc_dataSpecified = false; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void OnPropertyChanged(string propertyName)
                {
                    // Raised only by the crc_full and crc_data setters, not by the Specified
                    // toggles or Reset methods.
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
                /// <summary>
                /// Same lazy extension storage as every other contract here, null until first
                /// requested with createIfMissing set.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
