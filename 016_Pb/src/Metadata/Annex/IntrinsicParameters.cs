/*
 * Holds the focal length and the active sensor dimensions as an optional float and an optional
 * nested message of a protobuf-net message. The focal length is a nullable float with a Specified
 * property and a ShouldSerialize method, so a missing value is left out of the output while an
 * explicit 0 is written. The dimensions reference is null when absent. Setters raise
 * PropertyChanged.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"IntrinsicParameters")]
	public class IntrinsicParameters : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// The getter returns 0 when this is null, so presence must be read from
		/// focal_length_in_mmSpecified.
		/// </summary>
		private float? _focal_length_in_mm;
		private ActiveSensorDimensions _sensor_dimensions;
		private IExtension extensionObject;
		
        public IntrinsicParameters() { }

		/// <summary>
		/// Field 1, written as a four-byte float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"focal_length_in_mm", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float focal_length_in_mm
        {
            get { return _focal_length_in_mm ?? default(float); }
            set
            {
                _focal_length_in_mm = value;
                OnPropertyChanged("focal_length_in_mm");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool focal_length_in_mmSpecified
        {
            get { return _focal_length_in_mm != null; }
            set
            {
                if (value == (_focal_length_in_mm == null))
                    _focal_length_in_mm = value ? focal_length_in_mm : (float?) null;
            }
        }

        /// <summary>
        /// Reflection finds this by name; it is what keeps an unset focal length from being
        /// written.
        /// </summary>
        private bool ShouldSerializefocal_length_in_mm() { return focal_length_in_mmSpecified; }
        private void Resetfocal_length_in_mm() { focal_length_in_mmSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sensor_dimensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public ActiveSensorDimensions sensor_dimensions
        {
            get { return _sensor_dimensions; }
            set
            {
                _sensor_dimensions = value;
                OnPropertyChanged("sensor_dimensions");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields from the wire are stored here, created on demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
