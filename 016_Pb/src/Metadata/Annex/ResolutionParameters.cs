/*
 * Gathers the sensor resolution, a list of resolutions, a chosen level index and frame geometry
 * into one protobuf-net message. The level and the rotation use nullable backing with Specified
 * and ShouldSerialize members, so absent values are skipped on write. Nested messages are null
 * when absent. The list belongs to the object and is only exposed, so callers and the deserializer
 * add to it in place. Replacing a property raises PropertyChanged, but changing the list's
 * contents or a nested object's fields does not.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"ResolutionParameters")]
	public class ResolutionParameters : IExtensible, INotifyPropertyChanged
	{
		private Resolution _sensor_resolution;
		/// <summary>
		/// Readonly and created with the object, so it is never null; an empty list writes nothing.
		/// </summary>
		private readonly List<Resolution> _pyramid = new List<Resolution>();
		private uint? _detector_pyramid_level;
		private Point _val_frame_offset;
		private float? _camera_rotation;
		private Size _val_frame_size;
		private Circle _normalized_circular_dead_zone;

		private IExtension extensionObject;
		
        public ResolutionParameters() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sensor_resolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public Resolution sensor_resolution
        {
            get { return _sensor_resolution; }
            set
            {
                _sensor_resolution = value;
                OnPropertyChanged("sensor_resolution");
            }
        }

        /// <summary>
        /// Field 2 is repeated: each element is written as its own entry, in list order. Decoding
        /// appends to this existing list rather than replacing it, so reading into an instance that
        /// already holds entries adds to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"pyramid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Resolution> pyramid => _pyramid;

        /// <summary>
        /// Nothing here checks that the level is a valid index into pyramid. With 3 entries, a
        /// level of 5 is stored and written as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"detector_pyramid_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint detector_pyramid_level
        {
            // Returns 0 when unset, which is also a valid first index, so
            // detector_pyramid_levelSpecified is the only way to tell the two apart.
            get { return _detector_pyramid_level ?? default(uint); }
            set
            {
                _detector_pyramid_level = value;
                OnPropertyChanged("detector_pyramid_level");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool detector_pyramid_levelSpecified
        {
            get { return _detector_pyramid_level != null; }
            set
            {
                // Only a change of presence acts: true stores 0 and false clears the value. No
                // event is raised.
                if (value == (_detector_pyramid_level == null))
                    _detector_pyramid_level = value ? detector_pyramid_level : (uint?) null;
            }
        }

        private bool ShouldSerializedetector_pyramid_level() { return detector_pyramid_levelSpecified; }
        private void Resetdetector_pyramid_level() { detector_pyramid_levelSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"val_frame_offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public Point val_frame_offset
        {
            get { return _val_frame_offset; }
            set
            {
                _val_frame_offset = value;
                OnPropertyChanged("val_frame_offset");
            }
        }

        /// <summary>
        /// Written as a four-byte float. An unset rotation reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"camera_rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float camera_rotation
        {
            get { return _camera_rotation ?? default(float); }
            set
            {
                _camera_rotation = value;
                OnPropertyChanged("camera_rotation");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool camera_rotationSpecified
        {
            get { return _camera_rotation != null; }
            set
            {
                if (value == (_camera_rotation == null))
                    _camera_rotation = value ? camera_rotation : (float?) null;
            }
        }

        private bool ShouldSerializecamera_rotation() { return camera_rotationSpecified; }
        private void Resetcamera_rotation() { camera_rotationSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"val_frame_size", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public Size val_frame_size
        {
            get { return _val_frame_size; }
            set
            {
                _val_frame_size = value;
                OnPropertyChanged("val_frame_size");
            }
        }

        /// <summary>
        /// Null means no dead zone is sent. Like the other nested fields, only the reference is
        /// tracked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"normalized_circular_dead_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public Circle normalized_circular_dead_zone
        {
            get { return _normalized_circular_dead_zone; }
            set
            {
                _normalized_circular_dead_zone = value;
                OnPropertyChanged("normalized_circular_dead_zone");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields are kept here so that they are written back unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
