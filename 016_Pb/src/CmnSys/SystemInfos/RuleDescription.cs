/*
 * Describes one named analytic rule and its RuleParameter list as a protobuf-net message, carried
 * in DeviceSetupInfo under tag 21. It uses the same pattern of optional fields, change
 * notification and kept unknown fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"RuleDescription")]
    public class RuleDescription : IExtensible, INotifyPropertyChanged
    {
        private string _name;
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            // An unset name reads as an empty string, so check nameSpecified to tell an unset name
            // from one assigned as empty.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Setting true on an unset name stores the getter's empty string, and setting false
            // clears it to null.
            set { if (value == (_name == null)) _name = value ? name : null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        /// <summary>
        /// This list is readonly and never null. protobuf-net appends decoded parameters into it,
        /// and edits to it raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RuleParameter> _parameters = new global::System.Collections.Generic.List<RuleParameter>();
        [ProtoMember(2, Name = @"parameters", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<RuleParameter> parameters
        {
            get { return _parameters; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
