/*
 * Holds the state of a human-height calibration as a protobuf-net message: an enum status, a stop
 * flag, a learning-progress count and a signed accuracy. Each field is optional with a nullable
 * backing value, so absent and default values stay distinct and only present fields are
 * serialized. Property setters mark fields present and raise PropertyChanged. Specified flags and
 * Reset methods clear them.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HumanHeightCalibration")]
	public partial class HumanHeightCalibration : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private CalibrationStatus? _status;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public CalibrationStatus status
		{
			// An unset status reads as CALIBRATION_STATUS_UNKNOWN, which is also the value that
			// statusSpecified = true stores when the field was unset. The enum is written as its
			// varint number.
			get { return _status ?? CalibrationStatus.CALIBRATION_STATUS_UNKNOWN; }
			set { _status = value; OnPropertyChanged("status"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool statusSpecified
		{
			get { return _status != null; }
			// Setting true on a present status, or false on an absent one, leaves it untouched.
			set { if (value == (_status == null)) _status = value ? this.status : (CalibrationStatus?)null; }
		}
		private bool ShouldSerializestatus() { return statusSpecified; }
		private void Resetstatus() { statusSpecified = false; }

		private bool? _should_stop_updates;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"should_stop_updates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool should_stop_updates
		{
			get { return _should_stop_updates ?? default(bool); }
			set { _should_stop_updates = value; OnPropertyChanged("should_stop_updates"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool should_stop_updatesSpecified
		{
			get { return _should_stop_updates != null; }
			set { if (value == (_should_stop_updates == null)) _should_stop_updates = value ? this.should_stop_updates : (bool?)null; }
		}
		private bool ShouldSerializeshould_stop_updates() { return should_stop_updatesSpecified; }
		private void Resetshould_stop_updates() { should_stop_updatesSpecified = false; }

		/// <summary>
		/// Unsigned and varint-encoded; no range is enforced here, so any uint is accepted.
		/// </summary>
		private uint? _initial_learning_progress;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"initial_learning_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint initial_learning_progress
		{
			get { return _initial_learning_progress ?? default(uint); }
			set { _initial_learning_progress = value; OnPropertyChanged("initial_learning_progress"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool initial_learning_progressSpecified
		{
			get { return _initial_learning_progress != null; }
			set { if (value == (_initial_learning_progress == null)) _initial_learning_progress = value ? this.initial_learning_progress : (uint?)null; }
		}
		private bool ShouldSerializeinitial_learning_progress() { return initial_learning_progressSpecified; }
		private void Resetinitial_learning_progress() { initial_learning_progressSpecified = false; }

		/// <summary>
		/// ZigZag maps signed values to small unsigned ones before varint encoding: 0 becomes 0, -1
		/// becomes 1, 1 becomes 2 and -2 becomes 3. Small negative accuracies therefore take one
		/// byte instead of the ten that a plain negative varint needs.
		/// </summary>
		private int? _accuracy;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"accuracy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int accuracy
		{
			get { return _accuracy ?? default(int); }
			set { _accuracy = value; OnPropertyChanged("accuracy"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool accuracySpecified
		{
			get { return _accuracy != null; }
			set { if (value == (_accuracy == null)) _accuracy = value ? this.accuracy : (int?)null; }
		}
		private bool ShouldSerializeaccuracy() { return accuracySpecified; }
		private void Resetaccuracy() { accuracySpecified = false; }
		/// <summary>
		/// Retains unknown fields for round-tripping.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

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
