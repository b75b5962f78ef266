/*
 * Holds one protobuf-net message with an optional integer type code and a repeated list of
 * endpoint strings, and raises PropertyChanged when the integer is assigned. A nullable backing
 * field records whether the integer has been set, and the getter reads 0 while it is not. The
 * Specified property and the ShouldSerialize and Reset methods, which are found by name through
 * reflection, report and clear that presence, so an unset value is left out of the output.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"ApiInfo")]
    public class ApiInfo : IExtensible, INotifyPropertyChanged
    {
        private readonly List<string> _app_endpoints = new List<string>();

        private int? _device_api_type;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"device_api_type", DataFormat = DataFormat.TwosComplement)]
        public int device_api_type
        {
            get => _device_api_type ?? default;
            set
            {
                _device_api_type = value;
                OnPropertyChanged(nameof(device_api_type));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_api_typeSpecified
        {
            get => _device_api_type != null;
            set
            {
                // Acts only when asked for the opposite of the current presence. Setting true on
                // an unset field stores the getter's 0, and setting false clears it to null. No
                // change event is raised here.
                if (value == (_device_api_type == null))
                    _device_api_type = value ? device_api_type : (int?)null;
            }
        }
        private bool ShouldSerializedevice_api_type() => device_api_typeSpecified;
        private void Resetdevice_api_type() => device_api_typeSpecified = false;
        /// <summary>
        /// The list is read-only and never replaced, so decoding fills this same list and callers
        /// edit it in place without any change event.
        /// </summary>
        [ProtoMember(7, Name = @"app_endpoints", DataFormat = DataFormat.Default)]
        public List<string> app_endpoints => _app_endpoints;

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
