/*
 * Carries anomaly-detection state as two repeated Histogram sub-messages, one for magnitude and
 * one for direction, in a protobuf-net contract.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalyDetectionState")]
	public partial class AnomalyDetectionState : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Created once and never replaced, so it is never null. Deserialization appends each
		/// decoded Histogram here, and changes to the list raise no PropertyChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Histogram> _magnitude_histograms = new global::System.Collections.Generic.List<Histogram>();
		[global::ProtoBuf.ProtoMember(1, Name=@"magnitude_histograms")]
		public global::System.Collections.Generic.List<Histogram> magnitude_histograms
		{
			get { return _magnitude_histograms; }
		}

		private readonly global::System.Collections.Generic.List<Histogram> _direction_histograms = new global::System.Collections.Generic.List<Histogram>();
		[global::ProtoBuf.ProtoMember(2, Name=@"direction_histograms")]
		public global::System.Collections.Generic.List<Histogram> direction_histograms
		{
			get { return _direction_histograms; }
		}
		/// <summary>
		/// Keeps fields not declared in this contract so they can be written back when the message
		/// is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Nothing in this class body calls OnPropertyChanged, since both lists are get-only, so
		/// the event fires only if something else raises it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
