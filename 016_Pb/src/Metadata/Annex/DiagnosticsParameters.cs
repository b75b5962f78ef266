/*
 * Bundles the anomaly diagnostics settings and the camera parameters as two optional nested fields
 * of a protobuf-net message. Each is held by reference, with null meaning absent. Replacing either
 * one raises PropertyChanged with that property's name.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"DiagnosticsParameters")]
	public class DiagnosticsParameters : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Wire field 1. Whenever this is non-null the nested object is written, even if none of
		/// its own fields are set.
		/// </summary>
		private AnomalyDiagnosticsParameters _anomaly_diagnostics_parameters;
		private CameraParameters _camera_parameters;
		private IExtension extensionObject;
		
        public DiagnosticsParameters() { }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"anomaly_diagnostics_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public AnomalyDiagnosticsParameters anomaly_diagnostics_parameters
        {
            get { return _anomaly_diagnostics_parameters; }
            set
            {
                _anomaly_diagnostics_parameters = value;
                OnPropertyChanged("anomaly_diagnostics_parameters");
            }
        }

        /// <summary>
        /// Assigning the same instance again still raises the event, because the setter does not
        /// compare old and new values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"camera_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public CameraParameters camera_parameters
        {
            get { return _camera_parameters; }
            set
            {
                _camera_parameters = value;
                OnPropertyChanged("camera_parameters");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Gives protobuf-net a place to keep unrecognized fields; passing false does not allocate
        /// one.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
