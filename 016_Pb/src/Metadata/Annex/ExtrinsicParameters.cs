/*
 * Describes sensor orientation and camera height as an optional nested message plus an optional
 * float in a protobuf-net message. The orientation reference is null when absent. The height uses
 * a nullable float with a Specified property, so an explicit 0 is kept apart from an unset height.
 * Assignments through either property raise PropertyChanged.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"ExtrinsicParameters")]
	public class ExtrinsicParameters : IExtensible, INotifyPropertyChanged
	{
		private SensorOrientation _sensor_orientation;
		/// <summary>
		/// Null means no height was given, and the getter then reports 0. Check
		/// camera_height_in_metersSpecified before trusting a 0.
		/// </summary>
		private float? _camera_height_in_meters;
		private IExtension extensionObject;
		
        public ExtrinsicParameters() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"sensor_orientation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public SensorOrientation sensor_orientation
        {
            get { return _sensor_orientation; }
            set
            {
                _sensor_orientation = value;
                OnPropertyChanged("sensor_orientation");
            }
        }

        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value, so 2.5 and 0 cost the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"camera_height_in_meters", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float camera_height_in_meters
        {
            get { return _camera_height_in_meters ?? default(float); }
            set
            {
                _camera_height_in_meters = value;
                OnPropertyChanged("camera_height_in_meters");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool camera_height_in_metersSpecified
        {
            get { return _camera_height_in_meters != null; }
            set
            {
                // Setting true on an unset height stores 0 and makes it present, and setting false
                // clears a present height. Any other call does nothing, and none of them raises an
                // event.
                if (value == (_camera_height_in_meters == null))
                    _camera_height_in_meters = value ? camera_height_in_meters : (float?) null;
            }
        }

        private bool ShouldSerializecamera_height_in_meters() { return camera_height_in_metersSpecified; }
        private void Resetcamera_height_in_meters() { camera_height_in_metersSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
