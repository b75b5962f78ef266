/*
 * Defines protobuf-net message classes for map geometry. MapGeometry holds a geometry type enum
 * and four optional shape members, and each shape message wraps a single PointF or RectF. Every
 * value setter raises PropertyChanged so bound views can refresh, while the Specified flag setter
 * sends no notification. Each class keeps wire fields it does not recognise in an extension
 * object, so they survive a read and write round trip. The enum uses a nullable backing field with
 * a Specified flag and ShouldSerialize/Reset hooks, so callers and the serializer can tell an
 * unset value from a stored default.
 */
using Pb.Eagle;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Maps
{
    /// <summary>
    /// Type is field 1 and the shape members are fields 201 to 204. Each shape member is stored and
    /// serialized on its own, independent of type and of the other shapes, so a reader has to pick
    /// which one to use.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapGeometry")]
    public class MapGeometry : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Null means never set or reset. The public getter hides this by returning
        /// MAP_OBJECT_GEOMETRY_TYPE_UNDEFINED, so use typeSpecified to tell the two cases apart.
        /// </summary>
        private Pb.CmnSys.Maps.MapGeometryType? _type;
        [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Maps.MapGeometryType type
        {
            get { return _type ?? MapGeometryType.MAP_OBJECT_GEOMETRY_TYPE_UNDEFINED; }
            set
            {
                _type = value;
                OnPropertyChanged("type");
            }
        }
        /// <summary>
        /// Reports whether _type holds a value. XmlIgnore and Browsable(false) keep it out of XML
        /// output and property grids.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                // Acts only when the request changes the state. Setting true on an unset field
                // stores the getter's default, MAP_OBJECT_GEOMETRY_TYPE_UNDEFINED, so it is
                // written explicitly. Setting false on a set field clears it. Any other call
                // leaves the field alone.
                if (value == (_type == null))
                    _type = value ? type : (Pb.CmnSys.Maps.MapGeometryType?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializetype and Resettype by naming convention, so type is
        /// written only when set, and a reset returns it to unset.
        /// </summary>
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// This is a message member, so null already means absent and it needs no Specified flag.
        /// Fields 202 to 204 follow the same rule.
        /// </summary>
        private Pb.CmnSys.Maps.MapGeometryPoint _geometryPoint;
        [ProtoMember(201, IsRequired = false, Name = @"geometryPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.Maps.MapGeometryPoint geometryPoint
        {
            get { return _geometryPoint; }
            set
            {
                _geometryPoint = value;
                OnPropertyChanged("geometryPoint");
            }
        }

        private Pb.CmnSys.Maps.MapGeometryRectangle _geometryRectangle;
        [ProtoMember(202, IsRequired = false, Name = @"geometryRectangle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.Maps.MapGeometryRectangle geometryRectangle
        {
            get { return _geometryRectangle; }
            set
            {
                _geometryRectangle = value;
                OnPropertyChanged("geometryRectangle");
            }
        }

        private Pb.CmnSys.Maps.MapGeometryEllipse _geometryEllipse;
        [ProtoMember(203, IsRequired = false, Name = @"geometryEllipse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.Maps.MapGeometryEllipse geometryEllipse
        {
            get { return _geometryEllipse; }
            set
            {
                _geometryEllipse = value;
                OnPropertyChanged("geometryEllipse");
            }
        }

        private Pb.CmnSys.Maps.MapGeometryPolygon _geometryPolygon;
        [ProtoMember(204, IsRequired = false, Name = @"geometryPolygon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.Maps.MapGeometryPolygon geometryPolygon
        {
            get { return _geometryPolygon; }
            set
            {
                _geometryPolygon = value;
                OnPropertyChanged("geometryPolygon");
            }
        }

        /// <summary>
        /// Holds unrecognised wire fields. Extensible.GetExtensionObject creates it only when
        /// createIfMissing is true, and its contents are written back on reserialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one PointF as field 1. A null point is simply not written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapGeometryPoint")]
    public class MapGeometryPoint : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Pb.CmnSys.PointF _point;
        [ProtoMember(1, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.PointF point
        {
            get { return _point; }
            set
            {
                _point = value;
                OnPropertyChanged("point");
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The rectangle and ellipse messages have the same layout: one RectF as field 1, null when
    /// absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MapGeometryRectangle")]
    public class MapGeometryRectangle : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Pb.Eagle.RectF _rectangle;
        [ProtoMember(1, IsRequired = false, Name = @"rectangle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Eagle.RectF rectangle
        {
            get { return _rectangle; }
            set
            {
                _rectangle = value;
                OnPropertyChanged("rectangle");
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"MapGeometryEllipse")]
    public class MapGeometryEllipse : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Pb.Eagle.RectF _rectangle;
        [ProtoMember(1, IsRequired = false, Name = @"rectangle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Eagle.RectF rectangle
        {
            get { return _rectangle; }
            set
            {
                _rectangle = value;
                OnPropertyChanged("rectangle");
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
