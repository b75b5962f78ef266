/*
 * Holds an optional unsigned min and max as a protobuf-net message, and raises PropertyChanged on
 * each assignment. Each bound keeps a nullable backing value, so an unset bound, which reads as 0,
 * can be told apart from a bound set to 0. The Specified properties and the ShouldSerialize and
 * Reset methods expose and clear that presence, so only set bounds are written.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"UInt32Range")]
    public class UInt32Range : IExtensible, INotifyPropertyChanged
    {
        private uint? _min;
        private uint? _max;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"min", DataFormat = DataFormat.TwosComplement)]
        public uint min
        {
            // The two bounds are stored separately. Setting one never changes the other bound or
            // its presence.
            get => _min ?? default;
            set
            {
                _min = value;
                OnPropertyChanged(nameof(min));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minSpecified
        {
            get => _min != null;
            set
            {
                // Example: setting minSpecified to true on an unset min stores 0 as present.
                // Setting minSpecified to false on any present min drops it to null.
                if (value == (_min == null))
                    _min = value ? min : (uint?)null;
            }
        }
        /// <summary>
        /// Private, but called by reflection during encoding. Returning false leaves tag 1 out of
        /// the output.
        /// </summary>
        private bool ShouldSerializemin() => minSpecified;
        private void Resetmin() => minSpecified = false;
        [ProtoMember(2, IsRequired = false, Name = @"max", DataFormat = DataFormat.TwosComplement)]
        public uint max
        {
            get => _max ?? default;
            set
            {
                _max = value;
                OnPropertyChanged(nameof(max));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool maxSpecified
        {
            get => _max != null;
            set
            {
                if (value == (_max == null))
                    _max = value ? max : (uint?)null;
            }
        }
        private bool ShouldSerializemax() => maxSpecified;
        private void Resetmax() => maxSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var tmp = PropertyChanged;
            tmp?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
