/*
 * Describes a four-cornered shape by four optional integer Point corners as a protobuf-net
 * contract. Each corner is a nullable reference with DefaultValue(null), so a missing corner is
 * not written and reads back as null. Nothing here checks that the corners form a rectangle or any
 * particular shape, and a Point assigned to two corners is shared by both. PropertyChanged fires
 * only when a corner reference is replaced, not when a Point's own x or y changes.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"Quad")]
    public class Quad : IExtensible, INotifyPropertyChanged
    {
        private Point _top_left = null;
        private Point _top_right = null;
        private Point _bottom_left = null;
        private Point _bottom_right = null;
        /// <summary>
        /// Field numbers 1 to 4 fix the corner order on the wire, so renumbering makes data already
        /// stored read into the wrong corners.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"top_left", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Point top_left
        {
            get { return _top_left; }
            set { _top_left = value; OnPropertyChanged(nameof(top_left)); }
        }

        [ProtoMember(2, IsRequired = false, Name = @"top_right", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Point top_right
        {
            get { return _top_right; }
            set { _top_right = value; OnPropertyChanged(nameof(top_right)); }
        }

        [ProtoMember(3, IsRequired = false, Name = @"bottom_left", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Point bottom_left
        {
            get { return _bottom_left; }
            set { _bottom_left = value; OnPropertyChanged(nameof(bottom_left)); }
        }

        [ProtoMember(4, IsRequired = false, Name = @"bottom_right", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Point bottom_right
        {
            get { return _bottom_right; }
            set { _bottom_right = value; OnPropertyChanged(nameof(bottom_right)); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Code that must follow coordinate edits has to subscribe to each corner Point's own
            // event as well.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
