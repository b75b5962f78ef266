/*
 * Declares protobuf-net message contracts for named PTZ patterns and tours, list wrappers that
 * carry them as repeated field 1, and plain records for a geographic location and a field of view.
 * Each optional scalar lives in a nullable backing field, so "never set" stays distinct from zero
 * or empty. The public getter substitutes the type default, while the matching Specified,
 * ShouldSerialize and Reset members report or clear presence and tell the serializer whether to
 * write the field. Setters raise PropertyChanged so the objects can feed data binding. Each class
 * also keeps an extension object that holds fields the contract does not declare.
 */
using System;
	using System.Xml.Serialization;
	using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
namespace Pb.DevClient.InternalItems;
	/// <summary>
	/// The wire name matches the class, and field numbers 1 to 3 below, not the property names,
	/// identify the data in binary form, so they must stay fixed once messages are exchanged.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzNamedPattern")]
	public class PtzNamedPattern : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null means the id was never set or was cleared; this is what logical_IdSpecified and
		/// ShouldSerializelogical_Id test.
		/// </summary>
		private uint? _logical_Id;
		/// <summary>
		/// FixedSize makes the id a 4-byte fixed32 on the wire instead of a varint: 5 takes four
		/// bytes here rather than one, while ids of 2^28 and above take four instead of five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logical_Id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint logical_Id
		{
			// An unset id reads as 0, so a reader can't tell an absent id from an explicit 0
			// without checking logical_IdSpecified.
			get => _logical_Id ?? default;
			// Any assignment, including 0, marks the field present and raises the event, even when
			// the value is unchanged.
			set {
				    _logical_Id = value;
					OnPropertyChanged("logical_Id"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool logical_IdSpecified
		{
			get => _logical_Id != null;
			// Acts only when the requested state differs from the current one. Setting true on an
			// unset field stores the getter's fallback, so the id becomes a present 0; setting
			// false nulls it; setting true on a set field keeps its value. No PropertyChanged is
			// raised here.
			set { if (value == (_logical_Id==null)) _logical_Id = value ? this.logical_Id : default(uint?); }
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize and Reset members by naming convention. A false
		/// result omits field 1 from the output, so a fresh instance writes no id at all, and Reset
		/// returns the field to the absent state.
		/// </summary>
		private bool ShouldSerializelogical_Id() => logical_IdSpecified;
		private void Resetlogical_Id() => logical_IdSpecified = false;
		/// <summary>
		/// Same presence scheme as the id: null is absent, and assigning null through token clears
		/// presence rather than storing an empty string.
		/// </summary>
		private string _token;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			// Reads as "" when absent, so callers never get null from this getter.
			get => _token ?? "";
			set { _token = value; OnPropertyChanged("token"); }
		}
		/// <summary>
		/// Hidden from property grids and from XmlSerializer, so the flag does not appear as a
		/// value of its own beside token.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool tokenSpecified
		{
			get => _token != null;
			// True on an absent token stores "" as present, so an empty field 2 is then written;
			// false drops it.
			set { if (value == (_token==null)) _token = value ? this.token : default(string); }
		}
		private bool ShouldSerializetoken() => tokenSpecified;
		private void Resettoken() => tokenSpecified = false;
		/// <summary>
		/// name follows the same rules as token, as field 3.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get => _name ?? "";
			set { _name = value; OnPropertyChanged("name"); }
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nameSpecified
		{
			get => _name != null;
			set { if (value == (_name==null)) _name = value ? this.name : default(string); }
		}
		private bool ShouldSerializename() => nameSpecified;
		private void Resetname() => nameSpecified = false;
		  /// <summary>
		  /// Raised by each value setter with the property's name; the Specified setters and Reset
		  /// methods change presence without raising it.
		  /// </summary>
		  public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Does nothing while no handler is attached; otherwise handlers run synchronously on the
    /// thread that made the assignment.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		/// <summary>
		/// Holds data protobuf-net read but could not map to a member, so it can be written out
		/// again; it stays null until the library asks with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Wrapper message whose only content is the repeated patterns field.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzNamedPatterns")]
	public class PtzNamedPatterns : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		  public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		/// <summary>
		/// The list is created up front and never replaced, so it is never null. Deserialisation
		/// appends decoded items to it, an empty list writes nothing, and changes to its contents
		/// raise no PropertyChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PtzNamedPattern> _patterns = new global::System.Collections.Generic.List<PtzNamedPattern>();
		[global::ProtoBuf.ProtoMember(1, Name=@"patterns", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PtzNamedPattern> patterns => _patterns;
	}
	
	/// <summary>
	/// Like PtzNamedPattern but without a name: only an id in field 1 and a token in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzNamedTour")]
	public class PtzNamedTour : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Same nullable presence tracking and fixed32 encoding as the pattern id.
		/// </summary>
		private uint? _logical_Id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"logical_Id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint logical_Id
		{
			get => _logical_Id ?? default;
			set {
				    _logical_Id = value;
					OnPropertyChanged("logical_Id"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool logical_IdSpecified
		{
			get => _logical_Id != null;
			set { if (value == (_logical_Id==null)) _logical_Id = value ? this.logical_Id : default(uint?); }
		}
		private bool ShouldSerializelogical_Id() => logical_IdSpecified;
		private void Resetlogical_Id() => logical_IdSpecified = false;
		private string _token;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get => _token ?? "";
			set { _token = value; OnPropertyChanged("token"); }
		}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool tokenSpecified
		{
			get => _token != null;
			set { if (value == (_token==null)) _token = value ? this.token : default(string); }
		}
		private bool ShouldSerializetoken() => tokenSpecified;
		private void Resettoken() => tokenSpecified = false;
		  public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Wrapper for repeated tours in field 1, built and filled the same way as PtzNamedPatterns.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzNamedTours")]
	public class PtzNamedTours : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		  public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		private readonly global::System.Collections.Generic.List<PtzNamedTour> _tours = new global::System.Collections.Generic.List<PtzNamedTour>();
		[global::ProtoBuf.ProtoMember(1, Name=@"tours", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PtzNamedTour> tours => _tours;
	}
	
	/// <summary>
	/// Three optional doubles for latitude, longitude and altitude. The code attaches no units or
	/// range checks, so any double, including NaN or an out-of-range angle, is stored as given.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocationInfo")]
	public class LocationInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private double? _location_latitude;
		/// <summary>
		/// For double, FixedSize is the normal 8-byte encoding, so each present coordinate costs a
		/// one-byte tag plus eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location_latitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double location_latitude
		{
			// An absent latitude reads as 0.0, which is also a valid coordinate; check
			// location_latitudeSpecified to tell them apart.
			get => _location_latitude ?? default;
			set {
				    _location_latitude = value;
					OnPropertyChanged("location_latitude"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool location_latitudeSpecified
		{
			get => _location_latitude != null;
			// Setting true on an absent value records 0.0 as present, so it is then written;
			// setting false drops it from the output.
			set { if (value == (_location_latitude==null)) _location_latitude = value ? this.location_latitude : default(double?); }
		}
		private bool ShouldSerializelocation_latitude() => location_latitudeSpecified;
		private void Resetlocation_latitude() => location_latitudeSpecified = false;
		private double? _location_longitude;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"location_longitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double location_longitude
		{
			get => _location_longitude ?? default;
			set {
				    _location_longitude = value;
					OnPropertyChanged("location_longitude"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool location_longitudeSpecified
		{
			get => _location_longitude != null;
			set { if (value == (_location_longitude==null)) _location_longitude = value ? this.location_longitude : default(double?); }
		}
		private bool ShouldSerializelocation_longitude() => location_longitudeSpecified;
		private void Resetlocation_longitude() => location_longitudeSpecified = false;
		private double? _location_altitude;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"location_altitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double location_altitude
		{
			get => _location_altitude ?? default;
			set {
				    _location_altitude = value;
					OnPropertyChanged("location_altitude"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool location_altitudeSpecified
		{
			get => _location_altitude != null;
			set { if (value == (_location_altitude==null)) _location_altitude = value ? this.location_altitude : default(double?); }
		}
		private bool ShouldSerializelocation_altitude() => location_altitudeSpecified;
		private void Resetlocation_altitude() => location_altitudeSpecified = false;
		  public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
	/// <summary>
	/// Four optional doubles for distance, width, height and rotation as fields 1 to 4, with the
	/// same presence and change-notification rules as LocationInfo and no validation.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FovInfo")]
	public class FovInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private double? _fov_distance;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fov_distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double fov_distance
		{
			// A present 0.0 and an absent value both read as 0.0 here; fov_distanceSpecified
			// separates them.
			get => _fov_distance ?? default;
			set {
				    _fov_distance = value;
					OnPropertyChanged("fov_distance"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool fov_distanceSpecified
		{
			get => _fov_distance != null;
			set { if (value == (_fov_distance==null)) _fov_distance = value ? this.fov_distance : default(double?); }
		}
		private bool ShouldSerializefov_distance() => fov_distanceSpecified;
		private void Resetfov_distance() => fov_distanceSpecified = false;
		private double? _fov_width;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fov_width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double fov_width
		{
			get => _fov_width ?? default;
			set {
				    _fov_width = value;
					OnPropertyChanged("fov_width"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool fov_widthSpecified
		{
			get => _fov_width != null;
			set { if (value == (_fov_width==null)) _fov_width = value ? this.fov_width : default(double?); }
		}
		private bool ShouldSerializefov_width() => fov_widthSpecified;
		private void Resetfov_width() => fov_widthSpecified = false;
		private double? _fov_height;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fov_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double fov_height
		{
			get => _fov_height ?? default;
			set {
				    _fov_height = value;
					OnPropertyChanged("fov_height"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool fov_heightSpecified
		{
			get => _fov_height != null;
			set { if (value == (_fov_height==null)) _fov_height = value ? this.fov_height : default(double?); }
		}
		private bool ShouldSerializefov_height() => fov_heightSpecified;
		private void Resetfov_height() => fov_heightSpecified = false;
		/// <summary>
		/// Rotation is field 4. The code gives it no unit and does not normalise it, so 370 stays
		/// 370.
		/// </summary>
		private double? _fov_rotation;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fov_rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public double fov_rotation
		{
			get => _fov_rotation ?? default;
			set {
				    _fov_rotation = value;
					OnPropertyChanged("fov_rotation"); }
	}
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool fov_rotationSpecified
		{
			get => _fov_rotation != null;
			set { if (value == (_fov_rotation==null)) _fov_rotation = value ? this.fov_rotation : default(double?); }
		}
		private bool ShouldSerializefov_rotation() => fov_rotationSpecified;
		private void Resetfov_rotation() => fov_rotationSpecified = false;
		  public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
