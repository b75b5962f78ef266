/*
 * Holds a protobuf-net message pairing a variable name with six unsigned 64-bit measurements, each
 * optional and each raising INotifyPropertyChanged when assigned. Presence works as in Facet: a
 * nullable backing field distinguishes unset from zero or empty, the Specified properties expose
 * and toggle it, and the ShouldSerialize and Reset methods let the serializer skip or clear absent
 * fields. The numeric fields use fixed-size encoding, so each present value takes eight bytes on
 * the wire whatever its magnitude. Unrecognized wire fields are retained in an extension object.
 */
namespace Pb.Metadata.Annex
{

	/// <summary>
	/// Holder for performance measurements for individual variables. These measures characterize computational performance costs incurred
	/// by VMS inside a given stream.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VariablePerformance")]
	public class VariablePerformance : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Leaves all seven fields null, so nothing is written until a value is assigned or
		/// decoded.
		/// </summary>
		public VariablePerformance() {}
		
		/// <summary>
		/// Null is the only absent state. An empty string counts as a present value and is written
		/// to the wire.
		/// </summary>
		private string _variable_name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"variable_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string variable_name
		{
			// Folds absence into an empty string, so callers cannot tell an unset name from an
			// empty one without variable_nameSpecified.
			get { return _variable_name ?? ""; }
			// Assigning null is accepted and clears presence, yet it still raises PropertyChanged.
			set { _variable_name = value;  this.OnPropertyChanged("variable_name"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool variable_nameSpecified
		{
			get { return _variable_name != null; }
			// Setting true on a null name stores an empty string, which makes the name present but
			// empty. False clears any stored name. A request that matches the current state does
			// nothing.
			set { if ((value == (_variable_name == null)))_variable_name = value ? this.variable_name : null; }
		}
		private bool ShouldSerializevariable_name() { return this.variable_nameSpecified; }
		private void Resetvariable_name() { this.variable_nameSpecified = false; }

		/// <summary>
		/// Null means unset. The getter reports 0 in that case, which is also a legal measurement,
		/// so check running_meanSpecified before trusting a zero.
		/// </summary>
		private ulong? _running_mean;
		/// <summary>
		/// FixedSize writes fixed64: 8 bytes even for 0 or 1, where a varint would take one byte,
		/// but never more than 8, where a varint would take ten bytes for values of 2^63 and above.
		/// Changing the format breaks decoding of existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"running_mean", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong running_mean
		{
			get { return _running_mean ?? default(ulong); }
			set { _running_mean = value; this.OnPropertyChanged("running_mean"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool running_meanSpecified
		{
			get { return _running_mean != null; }
			// For example, with 1200 stored, true keeps 1200 and false clears it. True after that
			// stores 0.
			set { if (value == (_running_mean == null))_running_mean = value ? this.running_mean : default(ulong?); }
		}
		private bool ShouldSerializerunning_mean() { return this.running_meanSpecified; }
		private void Resetrunning_mean() { this.running_meanSpecified = false; }

		private ulong? _running_std_dev;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"running_std_dev", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong running_std_dev
		{
			get { return _running_std_dev ?? default(ulong); }
			set { _running_std_dev = value; this.OnPropertyChanged("running_std_dev"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool running_std_devSpecified
		{
			get { return _running_std_dev != null; }
			set { if (value == (_running_std_dev == null))_running_std_dev = value ? this.running_std_dev : default(ulong?); }
		}
		private bool ShouldSerializerunning_std_dev() { return this.running_std_devSpecified; }
		private void Resetrunning_std_dev() { this.running_std_devSpecified = false; }

		/// <summary>
		/// Nothing here enforces any ordering between life_min and life_max, or between sample_min
		/// and sample_max. Each value is stored exactly as assigned.
		/// </summary>
		private ulong? _life_max;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"life_max", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong life_max
		{
			get { return _life_max ?? default(ulong); }
			set { _life_max = value; this.OnPropertyChanged("life_max"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool life_maxSpecified
		{
			get { return _life_max != null; }
			set { if (value == (_life_max == null))_life_max = value ? this.life_max : default(ulong?); }
		}
		private bool ShouldSerializelife_max() { return this.life_maxSpecified; }
		private void Resetlife_max() { this.life_maxSpecified = false; }

		private ulong? _life_min;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"life_min", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong life_min
		{
			get { return _life_min ?? default(ulong); }
			set { _life_min = value; this.OnPropertyChanged("life_min"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool life_minSpecified
		{
			get { return _life_min != null; }
			set { if (value == (_life_min == null))_life_min = value ? this.life_min : default(ulong?); }
		}
		private bool ShouldSerializelife_min() { return this.life_minSpecified; }
		private void Resetlife_min() { this.life_minSpecified = false; }

		private ulong? _sample_max;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sample_max", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong sample_max
		{
			get { return _sample_max ?? default(ulong); }
			set { _sample_max = value; this.OnPropertyChanged("sample_max"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sample_maxSpecified
		{
			get { return _sample_max != null; }
			set { if (value == (_sample_max == null))_sample_max = value ? this.sample_max : default(ulong?); }
		}
		private bool ShouldSerializesample_max() { return this.sample_maxSpecified; }
		private void Resetsample_max() { this.sample_maxSpecified = false; }

		private ulong? _sample_min;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sample_min", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
		[global::System.ComponentModel.DefaultValue(default(ulong))]
		public ulong sample_min
		{
			get { return _sample_min ?? default(ulong); }
			set { _sample_min = value; this.OnPropertyChanged("sample_min"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sample_minSpecified
		{
			get { return _sample_min != null; }
			set { if (value == (_sample_min == null))_sample_min = value ? this.sample_min : default(ulong?); }
		}
		private bool ShouldSerializesample_min() { return this.sample_minSpecified; }
		private void Resetsample_min() { this.sample_minSpecified = false; }

		/// <summary>
		/// Holds wire fields with tags not declared in this class, so a decode-then-encode round
		/// trip keeps them. It stays null until the library creates it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <inheritdoc />
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <inheritdoc />
		protected virtual void OnPropertyChanged(string propertyName)
			=> this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
	}
}
