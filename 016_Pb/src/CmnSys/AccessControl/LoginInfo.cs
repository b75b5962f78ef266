/*
 * Carries an integer result, a repeated list of entity ids and a Privileges reference as a
 * protobuf-net message. The result uses a nullable backing field with Specified, ShouldSerialize
 * and Reset members, so an explicit 0 can be told from a missing value. The list signals absence
 * by being empty, and privileges by null.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginInfo")]
    public class LoginInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Reads 0 when field 1 is absent. TwosComplement writes it as a plain varint, so a
        /// negative result such as -1 takes ten bytes on the wire.
        /// </summary>
        private int? _result;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result ?? default(int); }
            set
            {
                _result = value;
                OnPropertyChanged("result");
            }
            
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool resultSpecified
        {
            get { return _result != null; }
            // True on an absent result stores 0 explicitly so it will be written; false clears it.
            // Matching requests do nothing, and no PropertyChanged is raised.
            set
            {
                if (value == (_result == null))
                    _result = value ? result : (int?)null;
            }
        }
        private bool ShouldSerializeresult() { return resultSpecified; }
        private void Resetresult() { resultSpecified = false; }

        /// <summary>
        /// Repeated field 2 holds plain ids, unlike the privilege entries in AccessPermissions. The
        /// list is never null and is filled in place by deserialization.
        /// </summary>
        private readonly List<AccessControlId> _accessible_entities = new List<AccessControlId>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"accessible_entities", DataFormat = DataFormat.Default)]
        public List<AccessControlId> accessible_entities
        {
            get { return _accessible_entities; }
        }

        /// <summary>
        /// Field 3. Null means no privileges were sent.
        /// </summary>
        private Pb.CmnSys.Users.Privileges _privileges;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Users.Privileges privileges
        {
            get { return _privileges; }
            set
            {
                _privileges = value;
                OnPropertyChanged("privileges");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        private IExtension extensionObject;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
