/*
 * Holds three optional float angles, named pitch, roll and yaw, as a protobuf-net message. Each
 * has a nullable backing field, so an absent angle, which reads as 0, is kept apart from an
 * explicit 0 and left out of the output.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Pose")]
	public partial class Pose : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Written as a fixed four-byte float when present. No range or unit is enforced, so NaN or
		/// any other value is stored as given.
		/// </summary>
		private float? _pitch;
		[global::ProtoBuf.ProtoMember(1, IsPacked=true, IsRequired = false, Name=@"pitch", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float pitch
		{
			get { return _pitch ?? default(float); }
			set { _pitch = value; OnPropertyChanged("pitch"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool pitchSpecified
		{
			get { return _pitch != null; }
			// Turning pitchSpecified on while unset stores 0; turning it off discards the angle
			// without raising PropertyChanged.
			set { if (value == (_pitch == null)) _pitch = value ? this.pitch : (float?)null; }
		}
		private bool ShouldSerializepitch() { return pitchSpecified; }
		private void Resetpitch() { pitchSpecified = false; }

		private float? _roll;
		[global::ProtoBuf.ProtoMember(2, IsPacked=true, IsRequired = false, Name=@"roll", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float roll
		{
			get { return _roll ?? default(float); }
			set { _roll = value; OnPropertyChanged("roll"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool rollSpecified
		{
			get { return _roll != null; }
			set { if (value == (_roll == null)) _roll = value ? this.roll : (float?)null; }
		}
		private bool ShouldSerializeroll() { return rollSpecified; }
		private void Resetroll() { rollSpecified = false; }

		private float? _yaw;
		[global::ProtoBuf.ProtoMember(3, IsPacked=true, IsRequired = false, Name=@"yaw", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float yaw
		{
			get { return _yaw ?? default(float); }
			set { _yaw = value; OnPropertyChanged("yaw"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool yawSpecified
		{
			get { return _yaw != null; }
			set { if (value == (_yaw == null)) _yaw = value ? this.yaw : (float?)null; }
		}
		private bool ShouldSerializeyaw() { return yawSpecified; }
		private void Resetyaw() { yawSpecified = false; }

		/// <summary>
		/// Collects fields not declared here so they survive a read-then-write cycle.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Each angle setter raises this with its property name, even when the value is unchanged.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
