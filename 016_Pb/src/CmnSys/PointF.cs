/*
 * Holds a floating-point point as a protobuf-net contract, the float counterpart of Point. x and y
 * are nullable floats, so an unset coordinate is omitted when serializing and reads back as 0
 * through the getter. Setters raise PropertyChanged, and unknown wire fields are kept for round
 * trips.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"PointF")]
    public class PointF : IExtensible, INotifyPropertyChanged
    {
        private float? _x = null;
        /// <summary>
        /// FixedSize writes each float as four bytes whatever its value, so x takes the same space
        /// at 0.5 or 1e30.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get => _x ?? default;
            set { _x = value; OnPropertyChanged(nameof(x)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool xSpecified
        {
            get => _x != null;
            // True on an unset x stores 0f and false clears it; a set value such as 2.5 stays when
            // true is assigned again.
            set { if (value == (_x == null)) _x = value ? new float?(x) : null; }
        }
        private bool ShouldSerializex() => xSpecified;
        private void Resetx() => xSpecified = false;

        private float? _y = null;
        [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            get => _y ?? default;
            set { _y = value; OnPropertyChanged(nameof(y)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool ySpecified
        {
            get => _y != null;
            set { if (value == (_y == null)) _y = value ? new float?(y) : null; }
        }
        private bool ShouldSerializey() => ySpecified;
        private void Resety() => ySpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised only when at least one handler is attached, with the name passed by the
            // setter's nameof.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
