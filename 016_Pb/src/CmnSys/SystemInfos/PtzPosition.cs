/*
 * Holds three optional floats named p, t and z as a protobuf-net message, and raises
 * PropertyChanged on each assignment. Nullable backing values keep an unset component, which reads
 * as 0, apart from one set to 0. The Specified properties and the ShouldSerialize and Reset
 * methods, found by name through reflection, report and clear that presence, so only set
 * components are encoded.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"PtzPosition")]
    public class PtzPosition : IExtensible, INotifyPropertyChanged
    {
        private float? _p;
        private float? _t;
        private float? _z;
        private IExtension extensionObject;
        /// <summary>
        /// FixedSize encodes each float as four bytes on the wire, whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"p", DataFormat = DataFormat.FixedSize)]
        public float p
        {
            get => _p ?? default;
            set
            {
                _p = value;
                OnPropertyChanged(nameof(p));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pSpecified
        {
            get => _p != null;
            set
            {
                // Example: with _p null, setting pSpecified to true passes the check and stores 0f
                // as a present value. With _p holding 1.5f, setting pSpecified to true fails the
                // check and keeps 1.5f.
                if (value == (_p == null))
                    _p = value ? p : (float?)null;
            }
        }
        /// <summary>
        /// A false result leaves out tag 1, so a reader sees the component as absent rather than 0.
        /// </summary>
        private bool ShouldSerializep() => pSpecified;
        private void Resetp() => pSpecified = false;
        [ProtoMember(2, IsRequired = false, Name = @"t", DataFormat = DataFormat.FixedSize)]
        public float t
        {
            get => _t ?? default;
            set
            {
                _t = value;
                OnPropertyChanged(nameof(t));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tSpecified
        {
            get => _t != null;
            set
            {
                if (value == (_t == null))
                    _t = value ? t : (float?)null;
            }
        }
        private bool ShouldSerializet() => tSpecified;
        private void Resett() => tSpecified = false;
        [ProtoMember(3, IsRequired = false, Name = @"z", DataFormat = DataFormat.FixedSize)]
        public float z
        {
            get => _z ?? default;
            set
            {
                _z = value;
                OnPropertyChanged(nameof(z));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool zSpecified
        {
            get => _z != null;
            set
            {
                if (value == (_z == null))
                    _z = value ? z : (float?)null;
            }
        }
        private bool ShouldSerializez() => zSpecified;
        private void Resetz() => zSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the handler before invoking it, so a concurrent unsubscribe cannot null it
            // between the check and the call.
            var tmp = PropertyChanged;
            tmp?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
