/*
 * Defines the codec-specific image parameter messages and the containers that group them into
 * streams and a mosaic, all as protobuf-net contracts. Raw, lossless, JPEG 2000, JPEG and PNG
 * carry no fields and only mark which variant applies. MPEG-4, H.264, H.265 and VC-1 carry
 * configuration data as optional fields. ParamsImgVStream pairs a stream id with a ParamsImg.
 * ParamsImgMosaic holds a repeated list of those streams plus a metadata id. Optional scalars use
 * a nullable backing field, a Specified flag, and ShouldSerialize/Reset methods, so presence
 * survives serialization. Every value setter raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.Media
{
	#region Messages
	/// <summary>
	/// Has no fields of its own. An instance serializes as an empty message and still keeps unknown
	/// tags through extensionObject.
	/// </summary>
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgRaw")]
	public class ParamsImgRaw : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ParamsImgRaw()
		{
		}

		/// <summary>
		/// Holds fields with unknown tags that protobuf-net met while reading, so they are written
		/// back on reserialization. It is created lazily by GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less marker message, the same shape as ParamsImgRaw.
	/// </summary>
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgLossless")]
	public class ParamsImgLossless : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ParamsImgLossless()
		{
		}

		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less marker message, the same shape as ParamsImgRaw.
	/// </summary>
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgJp2k")]
	public class ParamsImgJp2k : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ParamsImgJp2k()
		{
		}

		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less marker message, the same shape as ParamsImgRaw.
	/// </summary>
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgJpeg")]
	public class ParamsImgJpeg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ParamsImgJpeg()
		{
		}

		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Field-less marker message, the same shape as ParamsImgRaw.
	/// </summary>
	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgPng")]
	public class ParamsImgPng : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		public ParamsImgPng()
		{
		}

		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgMpeg4")]
	public class ParamsImgMpeg4 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means absent. An assigned array, even a zero-length one, counts as present and is
		/// serialized.
		/// </summary>
		private byte[] _config;
		public ParamsImgMpeg4()
		{
		}

		/// <summary>
		/// Unlike the string fields below, the getter returns null when unset, so callers must
		/// null-check before reading the bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"config", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] config { get => _config ?? null; set { _config = value; OnPropertyChanged("config"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool configSpecified
		{ 
			get => _config != null;
			// Because the getter yields null while unset, setting configSpecified to true on an
			// unset field stores null again, so the field stays absent until an array is assigned.
			// Setting it false drops the array without raising PropertyChanged.
			set { if (value == (_config == null)) _config = value ? config : (byte[])null; }
		}

		private bool ShouldSerializeconfig() => configSpecified;
		private void Resetconfig() => configSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgH264")]
	public class ParamsImgH264 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Both strings use null for absent. Assigning an empty string marks the field present and
		/// writes it.
		/// </summary>
		private string _seq_param_set;
		private string _pict_param_set;
		public ParamsImgH264()
		{
		}

		/// <summary>
		/// Reads as an empty string when unset, so an empty result does not show whether the field
		/// was sent. Use seq_param_setSpecified for that.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"seq_param_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string seq_param_set { get => _seq_param_set ?? ""; set { _seq_param_set = value; OnPropertyChanged("seq_param_set"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool seq_param_setSpecified
		{ 
			get => _seq_param_set != null;
			// Setting the flag true while unset stores the getter's empty string, so an empty tag
			// 1 is then serialized. Setting it false while set stores null. A call that would not
			// change the flag does nothing.
			set { if (value == (_seq_param_set == null)) _seq_param_set = value ? seq_param_set : (string)null; }
		}

		/// <summary>
		/// protobuf-net calls this before writing tag 1 and skips the field while it is null. Reset
		/// clears it back to absent.
		/// </summary>
		private bool ShouldSerializeseq_param_set() => seq_param_setSpecified;
		private void Resetseq_param_set() => seq_param_setSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"pict_param_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string pict_param_set { get => _pict_param_set ?? ""; set { _pict_param_set = value; OnPropertyChanged("pict_param_set"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool pict_param_setSpecified
		{ 
			get => _pict_param_set != null;
			set { if (value == (_pict_param_set == null)) _pict_param_set = value ? pict_param_set : (string)null; }
		}

		private bool ShouldSerializepict_param_set() => pict_param_setSpecified;
		private void Resetpict_param_set() => pict_param_setSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgH265")]
	public class ParamsImgH265 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Uses the same presence pattern as ParamsImgH264 with three strings on tags 1 to 3.
		/// seq_param_set and pict_param_set therefore have different tag numbers here than in
		/// ParamsImgH264.
		/// </summary>
		private string _vid_param_set;
		private string _seq_param_set;
		private string _pict_param_set;
		public ParamsImgH265()
		{
		}

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"vid_param_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string vid_param_set { get => _vid_param_set ?? ""; set { _vid_param_set = value; OnPropertyChanged("vid_param_set"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool vid_param_setSpecified
		{ 
			get => _vid_param_set != null;
			set { if (value == (_vid_param_set == null)) _vid_param_set = value ? vid_param_set : (string)null; }
		}

		private bool ShouldSerializevid_param_set() => vid_param_setSpecified;
		private void Resetvid_param_set() => vid_param_setSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"seq_param_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string seq_param_set { get => _seq_param_set ?? ""; set { _seq_param_set = value; OnPropertyChanged("seq_param_set"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool seq_param_setSpecified
		{ 
			get => _seq_param_set != null;
			// Trace: with _seq_param_set null, setting true stores ""; setting true again is a
			// no-op; setting false stores null.
			set { if (value == (_seq_param_set == null)) _seq_param_set = value ? seq_param_set : (string)null; }
		}

		private bool ShouldSerializeseq_param_set() => seq_param_setSpecified;
		private void Resetseq_param_set() => seq_param_setSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pict_param_set", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string pict_param_set { get => _pict_param_set ?? ""; set { _pict_param_set = value; OnPropertyChanged("pict_param_set"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool pict_param_setSpecified
		{ 
			get => _pict_param_set != null;
			set { if (value == (_pict_param_set == null)) _pict_param_set = value ? pict_param_set : (string)null; }
		}

		private bool ShouldSerializepict_param_set() => pict_param_setSpecified;
		private void Resetpict_param_set() => pict_param_setSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgVC1")]
	public class ParamsImgVC1 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Both strings follow the pattern described for ParamsImgH264: null is absent, and the
		/// getter returns "" while unset.
		/// </summary>
		private string _seq;
		private string _entry;
		public ParamsImgVC1()
		{
		}

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string seq { get => _seq ?? ""; set { _seq = value; OnPropertyChanged("seq"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool seqSpecified
		{ 
			get => _seq != null;
			// Same flag logic as the other optional strings. It changes the field only when the
			// requested presence differs from the current one.
			set { if (value == (_seq == null)) _seq = value ? seq : (string)null; }
		}

		private bool ShouldSerializeseq() => seqSpecified;
		private void Resetseq() => seqSpecified = false;

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"entry", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string entry { get => _entry ?? ""; set { _entry = value; OnPropertyChanged("entry"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool entrySpecified
		{ 
			get => _entry != null;
			set { if (value == (_entry == null)) _entry = value ? entry : (string)null; }
		}

		private bool ShouldSerializeentry() => entrySpecified;
		private void Resetentry() => entrySpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgVStream")]
	public class ParamsImgVStream : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// The getter returns 0 while unset. vstream_idSpecified tells that apart from an explicit
		/// stream id of 0.
		/// </summary>
		private uint? _vstream_id;
		private Media.ParamsImg _params_img;
		public ParamsImgVStream()
		{
		}

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"vstream_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint vstream_id { get => _vstream_id ?? default(uint); set { _vstream_id = value; OnPropertyChanged("vstream_id"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool vstream_idSpecified
		{ 
			get => _vstream_id != null;
			set { if (value == (_vstream_id == null)) _vstream_id = value ? vstream_id : (uint?)null; }
		}

		private bool ShouldSerializevstream_id() => vstream_idSpecified;
		private void Resetvstream_id() => vstream_idSpecified = false;

		/// <summary>
		/// A reference to a nested ParamsImg message. Null means absent, and it is not serialized
		/// because of DefaultValue(null).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"params_img", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Media.ParamsImg params_img { get => _params_img; set { _params_img = value; OnPropertyChanged("params_img"); } }
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[SerializableAttribute()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsImgMosaic")]
	public class ParamsImgMosaic : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private uint? _metadata_id;
		/// <summary>
		/// The list is created once and is readonly, so it is never null. An empty list writes no
		/// tag 1 entries, and reading an empty message leaves it empty.
		/// </summary>
		private readonly List<Media.ParamsImgVStream> _vstream = new List<Media.ParamsImgVStream>();
		public ParamsImgMosaic()
		{
		}

		/// <summary>
		/// Getter-only: callers change the list itself through Add, Remove or Clear, and
		/// protobuf-net adds decoded items into this same instance. Changes to the list raise no
		/// PropertyChanged, because only assigning a property triggers it.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"vstream", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Media.ParamsImgVStream> vstream
		{
			get { return _vstream; }
		}

		/// <summary>
		/// Tag 2 follows the repeated vstream field. The getter returns 0 while unset, and
		/// metadata_idSpecified reports whether a value was set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"metadata_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint metadata_id { get => _metadata_id ?? default(uint); set { _metadata_id = value; OnPropertyChanged("metadata_id"); } }

		[XmlIgnore]
		[Browsable(false)]
		public bool metadata_idSpecified
		{ 
			get => _metadata_id != null;
			// Only acts on a change in presence. True while unset stores 0, and false while set
			// stores null, without a change notification.
			set { if (value == (_metadata_id == null)) _metadata_id = value ? metadata_id : (uint?)null; }
		}

		/// <summary>
		/// Lets protobuf-net skip tag 2 when metadata_id was never set. Reset clears it so it is
		/// left out again.
		/// </summary>
		private bool ShouldSerializemetadata_id() => metadata_idSpecified;
		private void Resetmetadata_id() => metadata_idSpecified = false;
		private global::ProtoBuf.IExtension extensionObject;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised only by the value setters of this class, after the new value is stored.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	#endregion
}
