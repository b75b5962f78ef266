/*
 * Describes a four-cornered shape by four optional PointF corners as a protobuf-net contract, the
 * floating-point counterpart of Quad. Each corner is a nullable reference, so an absent corner is
 * skipped when writing and stays null after reading. No rule here relates the corners to each
 * other. Setters raise PropertyChanged only on replacing a whole corner, and unknown wire fields
 * are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"QuadF")]
    public class QuadF : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Corners start null, so code reading top_left.x on a fresh or partly filled QuadF must
        /// check for null first.
        /// </summary>
        private PointF _top_left = null;
        private PointF _top_right = null;
        private PointF _bottom_left = null;
        private PointF _bottom_right = null;
        /// <summary>
        /// Each corner is an embedded PointF message, which itself writes x and y as four-byte
        /// floats.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"top_left", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PointF top_left
        {
            get { return _top_left; }
            set { _top_left = value; OnPropertyChanged(nameof(top_left)); }
        }

        [ProtoMember(2, IsRequired = false, Name = @"top_right", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PointF top_right
        {
            get { return _top_right; }
            set { _top_right = value; OnPropertyChanged(nameof(top_right)); }
        }

        [ProtoMember(3, IsRequired = false, Name = @"bottom_left", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PointF bottom_left
        {
            get { return _bottom_left; }
            set { _bottom_left = value; OnPropertyChanged(nameof(bottom_left)); }
        }

        [ProtoMember(4, IsRequired = false, Name = @"bottom_right", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PointF bottom_right
        {
            get { return _bottom_right; }
            set { _bottom_right = value; OnPropertyChanged(nameof(bottom_right)); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Explicit interface member, reached only through IExtensible; the field stays null
            // until a call passes createIfMissing true.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
