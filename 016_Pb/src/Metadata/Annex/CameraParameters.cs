/*
 * Groups an intrinsic and an extrinsic parameter message as two optional nested fields of a
 * protobuf-net message, and raises PropertyChanged when either reference is replaced. A null
 * reference means the field is absent and is not written.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"CameraParameters")]
	public class CameraParameters : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Held by reference, so edits made inside the nested object do not raise this object's
		/// PropertyChanged.
		/// </summary>
		private IntrinsicParameters _intrinsic_parameters;
		private ExtrinsicParameters _extrinsic_parameters;
		private IExtension extensionObject;
		
        public CameraParameters() { }

		/// <summary>
		/// Nested messages need no Specified pair: null already marks absence, and
		/// DefaultValue(null) declares that as the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"intrinsic_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public IntrinsicParameters intrinsic_parameters
        {
            get { return _intrinsic_parameters; }
            set
            {
                _intrinsic_parameters = value;
                OnPropertyChanged("intrinsic_parameters");
            }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"extrinsic_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
        public ExtrinsicParameters extrinsic_parameters
        {
            get { return _extrinsic_parameters; }
            set
            {
                _extrinsic_parameters = value;
                OnPropertyChanged("extrinsic_parameters");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields read for this message are kept here and written back on serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
