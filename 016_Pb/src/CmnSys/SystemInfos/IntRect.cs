/*
 * Stores a rectangle as four optional unsigned edges in a protobuf-net message and raises
 * PropertyChanged on each assignment. Each edge keeps a nullable backing value, so an unset edge,
 * which reads as 0, differs from an edge explicitly set to 0. The Specified properties and the
 * ShouldSerialize and Reset methods, found by name through reflection, expose that difference and
 * keep unset edges out of the output. The four edges are stored independently of one another, and
 * unknown fields are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
    [Serializable, ProtoContract(Name = @"IntRect")]
    public class IntRect : IExtensible, INotifyPropertyChanged
    {
        private uint? _left;
        private uint? _top;
        private uint? _right;
        private uint? _bottom;
        private IExtension extensionObject;
        /// <summary>
        /// TwosComplement on a uint gives a plain varint, so small coordinates take one byte and
        /// the largest values take five.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"left", DataFormat = DataFormat.TwosComplement)]
        public uint left
        {
            // Returns 0 for an unset edge. leftSpecified tells this apart from a stored 0.
            get => _left ?? default;
            set
            {
                _left = value;
                OnPropertyChanged(nameof(left));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftSpecified
        {
            get => _left != null;
            set
            {
                // Example: with _left null, setting leftSpecified to true gives true == true, so 0
                // is stored and left becomes present. Setting it to false later passes the check
                // again and drops the value back to null.
                if (value == (_left == null))
                    _left = value ? left : (uint?)null;
            }
        }
        /// <summary>
        /// Returning false keeps tag 1 out of the encoded message. Resetleft makes the edge absent
        /// again.
        /// </summary>
        private bool ShouldSerializeleft() => leftSpecified;
        private void Resetleft() => leftSpecified = false;
        [ProtoMember(2, IsRequired = false, Name = @"top", DataFormat = DataFormat.TwosComplement)]
        public uint top
        {
            get => _top ?? default;
            set
            {
                _top = value;
                OnPropertyChanged(nameof(top));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool topSpecified
        {
            get => _top != null;
            set
            {
                if (value == (_top == null))
                    _top = value ? top : (uint?)null;
            }
        }
        private bool ShouldSerializetop() => topSpecified;
        private void Resettop() => topSpecified = false;
        [ProtoMember(3, IsRequired = false, Name = @"right", DataFormat = DataFormat.TwosComplement)]
        public uint right
        {
            get => _right ?? default;
            set
            {
                _right = value;
                OnPropertyChanged(nameof(right));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rightSpecified
        {
            get => _right != null;
            set
            {
                if (value == (_right == null))
                    _right = value ? right : (uint?)null;
            }
        }
        private bool ShouldSerializeright() => rightSpecified;
        private void Resetright() => rightSpecified = false;
        [ProtoMember(4, IsRequired = false, Name = @"bottom", DataFormat = DataFormat.TwosComplement)]
        public uint bottom
        {
            get => _bottom ?? default;
            set
            {
                _bottom = value;
                OnPropertyChanged(nameof(bottom));
            }
        }

        [XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bottomSpecified
        {
            get => _bottom != null;
            set
            {
                if (value == (_bottom == null))
                    _bottom = value ? bottom : (uint?)null;
            }
        }
        private bool ShouldSerializebottom() => bottomSpecified;
        private void Resetbottom() => bottomSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reads the handler once into a local, so an unsubscribe that races with this call
            // cannot null it after the check.
            var tmp = PropertyChanged;
            tmp?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
