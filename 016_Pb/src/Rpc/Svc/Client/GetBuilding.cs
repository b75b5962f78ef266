/*
 * Holds one building record for protobuf-net: an optional building id, a list of level entries,
 * and four optional strings. Each string has a nullable backing field, so "never set" and "set to
 * empty" stay distinct on the wire. The public getter hides that difference by returning "" when
 * the field is absent. The matching Specified, ShouldSerialize and Reset members expose and
 * control presence. Unknown wire fields are kept in the extension object, so they survive a
 * read-then-write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"GetBuilding")]
    public class GetBuilding : IExtensible, INotifyPropertyChanged
    {
        private Gid _building_gid;
        /// <summary>
        /// Field number 1 is what goes on the wire, so renumbering breaks compatibility with peers.
        /// A null id is simply not written, and the setter raises PropertyChanged even when the
        /// value does not change.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"building_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid building_gid
        {
            get { return _building_gid; }
            set { _building_gid = value; OnPropertyChanged("building_gid"); }
        }

        /// <summary>
        /// The list is created up front and is read-only, so level_infos is never null and
        /// deserialization appends into this same instance. Adding or removing items raises no
        /// PropertyChanged.
        /// </summary>
        private readonly List<BuildingLevelInfo> _level_infos = new List<BuildingLevelInfo>();
        [ProtoMember(2, Name = @"level_infos", DataFormat = DataFormat.Default)]
        public List<BuildingLevelInfo> level_infos { get { return _level_infos; } }

        private string _name;
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            // Reads "" both when the field is absent and when it is empty, so use nameSpecified to
            // tell the two apart.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Acts only when the requested state differs from the current one. True on a null
            // field stores "" (the getter's fallback), and false stores null; neither raises
            // PropertyChanged. For example, with name unset, nameSpecified = true makes name
            // present but empty.
            set { if (value == (_name == null)) _name = value ? name : null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializename to skip the field while it is absent, and
        /// Resetname returns the field to absent.
        /// </summary>
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private string _address;
        [ProtoMember(4, IsRequired = false, Name = @"address", DataFormat = DataFormat.Default)]
        public string address
        {
            get { return _address ?? ""; }
            set { _address = value; OnPropertyChanged("address"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool addressSpecified
        {
            get { return _address != null; }
            set { if (value == (_address == null)) _address = value ? address : null; }
        }
        private bool ShouldSerializeaddress() { return addressSpecified; }
        private void Resetaddress() { addressSpecified = false; }

        private string _outline;
        [ProtoMember(5, IsRequired = false, Name = @"outline", DataFormat = DataFormat.Default)]
        public string outline
        {
            get { return _outline ?? ""; }
            set { _outline = value; OnPropertyChanged("outline"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool outlineSpecified
        {
            get { return _outline != null; }
            set { if (value == (_outline == null)) _outline = value ? outline : null; }
        }
        private bool ShouldSerializeoutline() { return outlineSpecified; }
        private void Resetoutline() { outlineSpecified = false; }

        private string _fmt_id;
        [ProtoMember(6, IsRequired = false, Name = @"fmt_id", DataFormat = DataFormat.Default)]
        public string fmt_id
        {
            get { return _fmt_id ?? ""; }
            set { _fmt_id = value; OnPropertyChanged("fmt_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool fmt_idSpecified
        {
            get { return _fmt_id != null; }
            set { if (value == (_fmt_id == null)) _fmt_id = value ? fmt_id : null; }
        }
        private bool ShouldSerializefmt_id() { return fmt_idSpecified; }
        private void Resetfmt_id() { fmt_idSpecified = false; }

        private IExtension extensionObject;
        /// <summary>
        /// Creates the extension store lazily when createIfMissing is true; fields this contract
        /// does not declare are kept there.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a handler removed on another thread between the
            // check and the call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
