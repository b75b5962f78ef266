/*
 * Holds anomaly-detection settings as a protobuf-net message: two optional float cell dimensions,
 * a repeated list of unsigned type codes, two nested sub-messages and an optional flag. Each
 * optional scalar keeps a nullable backing field, so an unset value can be told apart from an
 * explicit zero or false. Its Specified flag and ShouldSerialize/Reset pair read that field to
 * decide whether the value is written. Setters on scalars and sub-messages raise PropertyChanged,
 * while the list is changed in place without notification.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel;
namespace Pb.Metadata.Annex
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalyDetectionParameters")]
	public partial class AnomalyDetectionParameters : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means the field was absent or cleared; ad_cell_width then reads as 0 but is not
		/// serialized.
		/// </summary>
		private float? _ad_cell_width;
		[global::ProtoBuf.ProtoMember(1, IsPacked=true, IsRequired = false, Name=@"ad_cell_width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float ad_cell_width
		{
			get { return _ad_cell_width ?? default(float); }
			set { _ad_cell_width = value; OnPropertyChanged("ad_cell_width"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool ad_cell_widthSpecified
		{
			get { return _ad_cell_width != null; }
			// Setting true on an unset field stores the current getter value, which is 0, so the
			// field becomes present with 0; setting false clears it to null. The assignment runs
			// only when the requested state differs from the present one, and no PropertyChanged
			// event is raised here.
			set { if (value == (_ad_cell_width == null)) _ad_cell_width = value ? this.ad_cell_width : (float?)null; }
		}
		/// <summary>
		/// Serializers that follow the ShouldSerialize/Reset naming convention, protobuf-net among
		/// them, call these to skip the field when it is unset and to return it to unset.
		/// </summary>
		private bool ShouldSerializead_cell_width() { return ad_cell_widthSpecified; }
		private void Resetad_cell_width() { ad_cell_widthSpecified = false; }

		private float? _ad_cell_height;
		[global::ProtoBuf.ProtoMember(2, IsPacked=true, IsRequired = false, Name=@"ad_cell_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float ad_cell_height
		{
			get { return _ad_cell_height ?? default(float); }
			set { _ad_cell_height = value; OnPropertyChanged("ad_cell_height"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool ad_cell_heightSpecified
		{
			get { return _ad_cell_height != null; }
			set { if (value == (_ad_cell_height == null)) _ad_cell_height = value ? this.ad_cell_height : (float?)null; }
		}
		private bool ShouldSerializead_cell_height() { return ad_cell_heightSpecified; }
		private void Resetad_cell_height() { ad_cell_heightSpecified = false; }

		/// <summary>
		/// Readonly and exposed without a setter, so it is never null; deserialization and callers
		/// add to this same list, and adding or removing items raises no PropertyChanged. Elements
		/// are written as varints, so a code such as 5 takes one byte.
		/// </summary>
		private readonly global::System.Collections.Generic.List<uint> _anomaly_type_list = new global::System.Collections.Generic.List<uint>();
		[global::ProtoBuf.ProtoMember(3, Name=@"anomaly_type_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<uint> anomaly_type_list
		{
			get { return _anomaly_type_list; }
		}

		/// <summary>
		/// Null when the sub-message is absent; assigning null leaves it out of the output.
		/// </summary>
		private AnomalyHistogramParameters _anomaly_histogram_parameters = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"anomaly_histogram_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AnomalyHistogramParameters anomaly_histogram_parameters
		{
			get { return _anomaly_histogram_parameters; }
			set { _anomaly_histogram_parameters = value; OnPropertyChanged("anomaly_histogram_parameters"); }
		}

		private AnomalyCalendarParameters _calendar = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"calendar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AnomalyCalendarParameters calendar
		{
			get { return _calendar; }
			set { _calendar = value; OnPropertyChanged("calendar"); }
		}

		/// <summary>
		/// As with the float fields, an unset flag reads as false but is kept distinct, so an
		/// explicit false is still written.
		/// </summary>
		private bool? _is_calendar_managed_manually;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_calendar_managed_manually", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_calendar_managed_manually
		{
			get { return _is_calendar_managed_manually ?? default(bool); }
			set { _is_calendar_managed_manually = value; OnPropertyChanged("is_calendar_managed_manually"); }
		}
		[XmlIgnore][Browsable(false)]
		public bool is_calendar_managed_manuallySpecified
		{
			get { return _is_calendar_managed_manually != null; }
			set { if (value == (_is_calendar_managed_manually == null)) _is_calendar_managed_manually = value ? this.is_calendar_managed_manually : (bool?)null; }
		}
		private bool ShouldSerializeis_calendar_managed_manually() { return is_calendar_managed_manuallySpecified; }
		private void Resetis_calendar_managed_manually() { is_calendar_managed_manuallySpecified = false; }
		/// <summary>
		/// protobuf-net fills this with fields that this contract does not declare, so they survive
		/// a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Every scalar and sub-message setter raises this, even when the new value equals the old
		/// one. The property name is passed as a literal string, which must match the property for
		/// bindings to update.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Returns the stored extension object and creates it first only when createIfMissing is
		/// true; passing the field by ref lets the helper assign it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
