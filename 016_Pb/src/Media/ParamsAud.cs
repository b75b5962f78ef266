/*
 * Holds one set of audio parameters as a protobuf-net message. Every scalar field is kept in a
 * nullable backing field, so the message can tell a value that was never set apart from one set to
 * zero. Each scalar has four parts that work together: the value property, a Specified flag over
 * the same field, and ShouldSerialize/Reset methods that protobuf-net calls to decide whether to
 * write the field and how to clear it. The raw, speech and AAC sub-parameter messages are plain
 * references, where null means absent. Every value setter raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.Media
{
	#region Messages
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsAud")]
	public class ParamsAud : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// A null field means the value was never set or was cleared. Assigning any value, even 0,
		/// marks it present, and it is then written when serializing.
		/// </summary>
		private uint? _param_set_id;
		private MediaCoding? _media_coding;
		private uint? _frequency;
		private uint? _num_samples;
		private uint? _num_channels;
		/// <summary>
		/// Nested sub-parameter messages have no Specified flag, so null is the only way they are
		/// absent. Nothing here stops more than one of them from being set at the same time.
		/// </summary>
		private Media.ParamsAudRaw _params_aud_raw;
		private Media.ParamsAudSpeech _params_aud_speech;
		private Media.ParamsAudAac _params_aud_aac;
		private uint? _bit_depth;
		public ParamsAud()
		{
		}

		/// <summary>
		/// Reading while unset returns 0, so check param_set_idSpecified to tell an explicit 0 from
		/// a missing value.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"param_set_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint param_set_id { get => _param_set_id ?? default(uint); set { _param_set_id = value; OnPropertyChanged("param_set_id"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool param_set_idSpecified
		{ 
			get => _param_set_id != null;
			// Acts only when the flag would change. Setting it true while unset stores the
			// getter's current value, which is 0. Setting it false while set stores null. Setting
			// it to the state it already has does nothing. It writes the field directly, so unlike
			// the value setter it raises no PropertyChanged.
			set { if (value == (_param_set_id == null)) _param_set_id = value ? param_set_id : (uint?)null; }
		}

		/// <summary>
		/// protobuf-net checks this method before writing tag 1, so an unset field is left off the
		/// wire. Reset clears the field back to absent.
		/// </summary>
		private bool ShouldSerializeparam_set_id() => param_set_idSpecified;
		private void Resetparam_set_id() => param_set_idSpecified = false;

		/// <summary>
		/// When unset, this reads as MediaCoding.MEDIA_CODING_UNKNOWN rather than the enum's zero
		/// default, so the Specified flag is the only reliable presence test.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"media_coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public MediaCoding media_coding { get => _media_coding ?? MediaCoding.MEDIA_CODING_UNKNOWN; set { _media_coding = value; OnPropertyChanged("media_coding"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool media_codingSpecified
		{ 
			get => _media_coding != null;
			set { if (value == (_media_coding == null)) _media_coding = value ? media_coding : (MediaCoding?)null; }
		}

		private bool ShouldSerializemedia_coding() => media_codingSpecified;
		private void Resetmedia_coding() => media_codingSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"frequency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint frequency { get => _frequency ?? default(uint); set { _frequency = value; OnPropertyChanged("frequency"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool frequencySpecified
		{ 
			get => _frequency != null;
			set { if (value == (_frequency == null)) _frequency = value ? frequency : (uint?)null; }
		}

		private bool ShouldSerializefrequency() => frequencySpecified;
		private void Resetfrequency() => frequencySpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"num_samples", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint num_samples { get => _num_samples ?? default(uint); set { _num_samples = value; OnPropertyChanged("num_samples"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool num_samplesSpecified
		{ 
			get => _num_samples != null;
			set { if (value == (_num_samples == null)) _num_samples = value ? num_samples : (uint?)null; }
		}

		private bool ShouldSerializenum_samples() => num_samplesSpecified;
		private void Resetnum_samples() => num_samplesSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"num_channels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint num_channels { get => _num_channels ?? default(uint); set { _num_channels = value; OnPropertyChanged("num_channels"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool num_channelsSpecified
		{ 
			get => _num_channels != null;
			set { if (value == (_num_channels == null)) _num_channels = value ? num_channels : (uint?)null; }
		}

		private bool ShouldSerializenum_channels() => num_channelsSpecified;
		private void Resetnum_channels() => num_channelsSpecified = false;

		/// <summary>
		/// Tag 6 is declared last in the fields but follows num_channels in tag order. The wire
		/// layout depends on the attribute number, not on where the declaration sits.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"bit_depth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint bit_depth { get => _bit_depth ?? default(uint); set { _bit_depth = value; OnPropertyChanged("bit_depth"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool bit_depthSpecified
		{ 
			get => _bit_depth != null;
			set { if (value == (_bit_depth == null)) _bit_depth = value ? bit_depth : (uint?)null; }
		}

		private bool ShouldSerializebit_depth() => bit_depthSpecified;
		private void Resetbit_depth() => bit_depthSpecified = false;

		/// <summary>
		/// Tags 100 to 102 leave a gap after the scalar tags. DefaultValue(null) marks null as the
		/// value that is not serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name=@"params_aud_raw", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Media.ParamsAudRaw params_aud_raw { get => _params_aud_raw; set { _params_aud_raw = value; OnPropertyChanged("params_aud_raw"); } }

		[global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"params_aud_speech", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Media.ParamsAudSpeech params_aud_speech { get => _params_aud_speech; set { _params_aud_speech = value; OnPropertyChanged("params_aud_speech"); } }

		[global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"params_aud_aac", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Media.ParamsAudAac params_aud_aac { get => _params_aud_aac; set { _params_aud_aac = value; OnPropertyChanged("params_aud_aac"); } }
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Called after every value assignment, even when the new value equals the old one, so
		/// listeners can get repeated notifications.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// protobuf-net keeps fields with unknown tags in extensionObject, so they survive a read
		/// and write round trip. The storage is created only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	#endregion
}
