/*
 * Declares protobuf-net message contracts for map data: a level with north-east and south-west
 * corner bounds, a building with its level ids and ordinal entries, an outdoor device, a list of
 * maps, and path-plus-buffers pairs with their list. Nesting is by reference: MapLevel holds a
 * MapLevelBounds in bound_points, MapBuilding holds MapBuildingLevelInfo items, and
 * PathBufferPairVect holds PathBufferPair items. Every scalar has a nullable backing field, so
 * null means absent on the wire while the public getter returns a default. A Specified flag and a
 * ShouldSerialize method expose that presence. Value setters raise PropertyChanged, and each class
 * keeps its own store for undeclared fields.
 */
#region Designer generated code

using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using global::Pb.CmnSys.Maps;

namespace Pb.CmnSys.Maps 
{
	/// <summary>
	/// Two corners of a box, each a latitude/longitude double pair under tags 1 to 4; a corner set
	/// to 0.0 reads the same as an absent one, so code that must tell them apart checks the
	/// Specified flags.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapLevelBounds")]
	public class MapLevelBounds: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null until assigned or decoded; the getter turns null into 0.0, which is why presence is
		/// tracked separately from the value.
		/// </summary>
		private double? _north_east_lat = null;
		/// <summary>
		/// Tag numbers, not property names, identify fields in encoded bytes, so changing 1 here
		/// breaks reading data written earlier.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"north_east_lat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double north_east_lat
		{
			get { return _north_east_lat ?? default(double); }
			set { _north_east_lat = value; OnPropertyChanged("north_east_lat"); }
		}

		/// <summary>
		/// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
		/// grids; it only mirrors whether the backing field holds a value.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool north_east_latSpecified
		{
			get { return _north_east_lat != null; }
			// Acts only when the requested state differs: with the field null, assigning true
			// stores this.north_east_lat, which is 0.0; with the field at 12.5, assigning false
			// resets it to null, and assigning true leaves 12.5 alone. PropertyChanged is not
			// raised here.
			set { if (value == (_north_east_lat == null)) _north_east_lat = value ? this.north_east_lat : (double?)null; }
		}
		/// <summary>
		/// protobuf-net looks up ShouldSerialize plus the member name, so the value is written only
		/// when the backing field is non-null; an explicitly assigned 0.0 is still written.
		/// </summary>
		private bool ShouldSerializenorth_east_lat() { return north_east_latSpecified; }
		/// <summary>
		/// Reset plus the member name is the component-model convention for restoring a default;
		/// here it returns the field to null, meaning absent.
		/// </summary>
		private void Resetnorth_east_lat() { north_east_latSpecified = false; }

		private double? _north_east_long = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"north_east_long", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double north_east_long
		{
			get { return _north_east_long ?? default(double); }
			// Assigning any value, even 0.0, marks the field present and fires PropertyChanged,
			// including when the value is unchanged.
			set { _north_east_long = value; OnPropertyChanged("north_east_long"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool north_east_longSpecified
		{
			get { return _north_east_long != null; }
			set { if (value == (_north_east_long == null)) _north_east_long = value ? this.north_east_long : (double?)null; }
		}
		private bool ShouldSerializenorth_east_long() { return north_east_longSpecified; }
		private void Resetnorth_east_long() { north_east_longSpecified = false; }

		private double? _south_west_lat = null;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"south_west_lat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double south_west_lat
		{
			// Reads 0.0 when unset; check south_west_latSpecified before treating this corner as
			// real.
			get { return _south_west_lat ?? default(double); }
			set { _south_west_lat = value; OnPropertyChanged("south_west_lat"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool south_west_latSpecified
		{
			get { return _south_west_lat != null; }
			set { if (value == (_south_west_lat == null)) _south_west_lat = value ? this.south_west_lat : (double?)null; }
		}
		private bool ShouldSerializesouth_west_lat() { return south_west_latSpecified; }
		private void Resetsouth_west_lat() { south_west_latSpecified = false; }

		private double? _south_west_long = null;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"south_west_long", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double south_west_long
		{
			get { return _south_west_long ?? default(double); }
			set { _south_west_long = value; OnPropertyChanged("south_west_long"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool south_west_longSpecified
		{
			get { return _south_west_long != null; }
			set { if (value == (_south_west_long == null)) _south_west_long = value ? this.south_west_long : (double?)null; }
		}
		private bool ShouldSerializesouth_west_long() { return south_west_longSpecified; }
		private void Resetsouth_west_long() { south_west_longSpecified = false; }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Declared separately in each class here; no shared base type carries it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name only when at least one handler is attached;
        /// every name passed in matches its property name exactly, as binding code expects.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Holds fields from the wire whose tags this contract does not declare, so decoding and
        /// re-encoding keeps them; it stays null until protobuf-net asks for it with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so the method is reachable only through an
		/// IExtensible reference; Extensible.GetExtensionObject creates the store lazily through
		/// the ref argument.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One map level: an optional gid, a Gid list under devices, nine optional strings, nested
	/// bounds and a use_raster flag, tagged 1 to 13.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapLevel")]
	public class MapLevel: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// A reference-typed field; null means absent, and DefaultValue(null) states that default
		/// to the serializer and to designers.
		/// </summary>
		private Gid _gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid gid
		{
			get { return _gid; }
			set { _gid = value; OnPropertyChanged("gid"); }
		}
		/// <summary>
		/// Readonly and created with the object, so devices is never null and has no setter;
		/// protobuf-net adds decoded items to this same list, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Gid> _devices = new global::System.Collections.Generic.List<Gid>();
		/// <summary>
		/// No IsRequired or Specified companion: a repeated field's presence is just its item
		/// count.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Gid> devices
		{
			get { return _devices; }
		}

		/// <summary>
		/// Null means absent; the getter returns "" instead, so an empty string read back may be
		/// either an unset field or an explicitly empty one.
		/// </summary>
		private string _fmt_id = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"fmt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fmt_id
		{
			get { return _fmt_id ?? ""; }
			set { _fmt_id = value; OnPropertyChanged("fmt_id");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fmt_idSpecified
		{
			get { return _fmt_id != null; }
			// With the field null, setting true stores "", the getter's fallback, which then
			// counts as present and is written as an empty string.
			set { if (value == (_fmt_id == null)) _fmt_id = value ? this.fmt_id : (string)null; }
		}
		private bool ShouldSerializefmt_id() { return fmt_idSpecified; }
		private void Resetfmt_id() { fmt_idSpecified = false; }

		private string _geo_label = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"geo_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string geo_label
		{
			get { return _geo_label ?? ""; }
			set { _geo_label = value; OnPropertyChanged("geo_label");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool geo_labelSpecified
		{
			get { return _geo_label != null; }
			set { if (value == (_geo_label == null)) _geo_label = value ? this.geo_label : (string)null; }
		}
		private bool ShouldSerializegeo_label() { return geo_labelSpecified; }
		private void Resetgeo_label() { geo_labelSpecified = false; }

		private string _img_transform = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"img_transform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string img_transform
		{
			get { return _img_transform ?? ""; }
			set { _img_transform = value; OnPropertyChanged("img_transform");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool img_transformSpecified
		{
			get { return _img_transform != null; }
			set { if (value == (_img_transform == null)) _img_transform = value ? this.img_transform : (string)null; }
		}
		private bool ShouldSerializeimg_transform() { return img_transformSpecified; }
		private void Resetimg_transform() { img_transformSpecified = false; }

		private string _coordinates = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string coordinates
		{
			get { return _coordinates ?? ""; }
			set { _coordinates = value; OnPropertyChanged("coordinates");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool coordinatesSpecified
		{
			get { return _coordinates != null; }
			set { if (value == (_coordinates == null)) _coordinates = value ? this.coordinates : (string)null; }
		}
		private bool ShouldSerializecoordinates() { return coordinatesSpecified; }
		private void Resetcoordinates() { coordinatesSpecified = false; }

		/// <summary>
		/// Null means no bounds; there is no Specified flag, and the getter returns null rather
		/// than an empty MapLevelBounds, so callers must null-check before reading corners.
		/// </summary>
		private MapLevelBounds _bound_points = null;
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"bound_points", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MapLevelBounds bound_points
		{
			get { return _bound_points; }
			set { _bound_points = value; OnPropertyChanged("bound_points"); }
		}

		private string _name = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name ?? ""; }
			set { _name = value; OnPropertyChanged("name");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }

		private string _source = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string source
		{
			get { return _source ?? ""; }
			set { _source = value; OnPropertyChanged("source");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sourceSpecified
		{
			get { return _source != null; }
			set { if (value == (_source == null)) _source = value ? this.source : (string)null; }
		}
		private bool ShouldSerializesource() { return sourceSpecified; }
		private void Resetsource() { sourceSpecified = false; }

		private string _source_type = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"source_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string source_type
		{
			get { return _source_type ?? ""; }
			set { _source_type = value; OnPropertyChanged("source_type");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool source_typeSpecified
		{
			get { return _source_type != null; }
			set { if (value == (_source_type == null)) _source_type = value ? this.source_type : (string)null; }
		}
		private bool ShouldSerializesource_type() { return source_typeSpecified; }
		private void Resetsource_type() { source_typeSpecified = false; }

		private string _profile = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string profile
		{
			get { return _profile ?? ""; }
			set { _profile = value; OnPropertyChanged("profile");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool profileSpecified
		{
			get { return _profile != null; }
			set { if (value == (_profile == null)) _profile = value ? this.profile : (string)null; }
		}
		private bool ShouldSerializeprofile() { return profileSpecified; }
		private void Resetprofile() { profileSpecified = false; }

		private string _settings = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string settings
		{
			get { return _settings ?? ""; }
			set { _settings = value; OnPropertyChanged("settings");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool settingsSpecified
		{
			get { return _settings != null; }
			set { if (value == (_settings == null)) _settings = value ? this.settings : (string)null; }
		}
		private bool ShouldSerializesettings() { return settingsSpecified; }
		private void Resetsettings() { settingsSpecified = false; }

		/// <summary>
		/// A nullable bool so that an unset flag is distinguishable from false on the wire,
		/// although the getter reports both as false.
		/// </summary>
		private bool? _use_raster = null;
		[global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"use_raster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool use_raster
		{
			get { return _use_raster ?? default(bool); }
			set { _use_raster = value; OnPropertyChanged("use_raster"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool use_rasterSpecified
		{
			get { return _use_raster != null; }
			// Setting use_rasterSpecified to true on an unset field stores false, which
			// ShouldSerializeuse_raster then reports as present, so false is written explicitly.
			set { if (value == (_use_raster == null)) _use_raster = value ? this.use_raster : (bool?)null; }
		}
		private bool ShouldSerializeuse_raster() { return use_rasterSpecified; }
		private void Resetuse_raster() { use_rasterSpecified = false; }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Handlers receive only the property name; the new value must be read back from the
        /// sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Each instance has its own unknown-field store; copying public properties to another
        /// MapLevel does not carry these fields along.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A building: an optional gid, the level_gids and level_infos lists, and optional name,
	/// address, outline and fmt_id strings, under tags 1 to 7. The two lists are independent;
	/// nothing here keeps them consistent with each other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapBuilding")]
	public class MapBuilding: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private Gid _gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid gid
		{
			get { return _gid; }
			set { _gid = value; OnPropertyChanged("gid"); }
		}
		/// <summary>
		/// Getter-only list; to replace its contents, call Clear and then AddRange, since the
		/// reference itself cannot be swapped.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Gid> _level_gids = new global::System.Collections.Generic.List<Gid>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"level_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Gid> level_gids
		{
			get { return _level_gids; }
		}

		private string _name = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			// Reading name never yields null; check nameSpecified to learn whether a name was set
			// or decoded.
			get { return _name ?? ""; }
			set { _name = value; OnPropertyChanged("name");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
		}
		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }

		private string _address = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string address
		{
			get { return _address ?? ""; }
			set { _address = value; OnPropertyChanged("address");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool addressSpecified
		{
			get { return _address != null; }
			set { if (value == (_address == null)) _address = value ? this.address : (string)null; }
		}
		private bool ShouldSerializeaddress() { return addressSpecified; }
		private void Resetaddress() { addressSpecified = false; }

		private string _outline = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"outline", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string outline
		{
			get { return _outline ?? ""; }
			set { _outline = value; OnPropertyChanged("outline");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool outlineSpecified
		{
			get { return _outline != null; }
			set { if (value == (_outline == null)) _outline = value ? this.outline : (string)null; }
		}
		private bool ShouldSerializeoutline() { return outlineSpecified; }
		private void Resetoutline() { outlineSpecified = false; }

		/// <summary>
		/// Tag 6 here, whereas MapLevel carries fmt_id under tag 3; tags are scoped per message, so
		/// the two need not match.
		/// </summary>
		private string _fmt_id = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"fmt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string fmt_id
		{
			get { return _fmt_id ?? ""; }
			set { _fmt_id = value; OnPropertyChanged("fmt_id");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fmt_idSpecified
		{
			get { return _fmt_id != null; }
			set { if (value == (_fmt_id == null)) _fmt_id = value ? this.fmt_id : (string)null; }
		}
		private bool ShouldSerializefmt_id() { return fmt_idSpecified; }
		private void Resetfmt_id() { fmt_idSpecified = false; }

		/// <summary>
		/// Each entry is a MapBuildingLevelInfo message; entries are written and decoded in list
		/// order, and duplicates are kept as they are.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MapBuildingLevelInfo> _level_infos = new global::System.Collections.Generic.List<MapBuildingLevelInfo>();
		[global::ProtoBuf.ProtoMemberAttribute(7, Name=@"level_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapBuildingLevelInfo> level_infos
		{
			get { return _level_infos; }
		}

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Notifications come only from property setters; adding to level_gids or level_infos
        /// raises nothing, since List&lt;T&gt; has no change events.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs an int ordinal with a Gid under tags 1 and 2; nothing here checks that ordinals are
	/// unique or that level_gid is set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapBuildingLevelInfo")]
	public class MapBuildingLevelInfo: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so an ordinal of 3 costs one byte while
		/// a negative one such as -1 costs ten.
		/// </summary>
		private int? _ordinal = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ordinal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ordinal
		{
			get { return _ordinal ?? default(int); }
			set { _ordinal = value; OnPropertyChanged("ordinal"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool ordinalSpecified
		{
			get { return _ordinal != null; }
			// Clearing ordinalSpecified on a set value nulls the field, so ordinal then reads 0
			// and is left out of the encoded message.
			set { if (value == (_ordinal == null)) _ordinal = value ? this.ordinal : (int?)null; }
		}
		private bool ShouldSerializeordinal() { return ordinalSpecified; }
		private void Resetordinal() { ordinalSpecified = false; }

		/// <summary>
		/// No Specified flag for this reference: presence is simply non-null.
		/// </summary>
		private Gid _level_gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"level_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid level_gid
		{
			get { return _level_gid; }
			set { _level_gid = value; OnPropertyChanged("level_gid"); }
		}

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a single optional gid under tag 1; an instance whose gid is null and that holds no
	/// extension fields encodes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapOutdoorDevice")]
	public class MapOutdoorDevice: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private Gid _gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Gid gid
		{
			get { return _gid; }
			set { _gid = value; OnPropertyChanged("gid"); }
		}

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps a repeated Map field so a list of maps can be sent or stored as one message; an empty
	/// list encodes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapsVect")]
	public class MapsVect: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Items appear on the wire as repeated tag-1 entries in list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Map> _items = new global::System.Collections.Generic.List<Map>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Map> items
		{
			get { return _items; }
		}

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Associates an optional path string with a list of byte arrays; the arrays are opaque here,
	/// and this class limits neither their count nor their size.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PathBufferPair")]
	public class PathBufferPair: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private string _path = default(string);
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string path
		{
			get { return _path ?? ""; }
			set { _path = value; OnPropertyChanged("path");}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool pathSpecified
		{
			get { return _path != null; }
			// As elsewhere, turning pathSpecified on for an unset path stores "", so an empty path
			// is then written explicitly.
			set { if (value == (_path == null)) _path = value ? this.path : (string)null; }
		}
		private bool ShouldSerializepath() { return pathSpecified; }
		private void Resetpath() { pathSpecified = false; }

		/// <summary>
		/// Each byte[] becomes one tag-2 bytes entry, and an empty array is written as a
		/// zero-length entry. The list holds references, so changing an array after adding it
		/// changes what is later serialized.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte[]> _buffers_list = new global::System.Collections.Generic.List<byte[]>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"buffers_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte[]> buffers_list
		{
			get { return _buffers_list; }
		}

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Collects PathBufferPair messages under tag 1; since each pair carries its own path,
	/// duplicate paths are kept, not merged.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PathBufferPairVect")]
	public class PathBufferPairVect: global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Readonly like every repeated member here; merging a further message into an existing
		/// instance appends to the pairs already held rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PathBufferPair> _path_buffer_pairs_vect = new global::System.Collections.Generic.List<PathBufferPair>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"path_buffer_pairs_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PathBufferPair> path_buffer_pairs_vect
		{
			get { return _path_buffer_pairs_vect; }
		}

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Unknown tags sent alongside path_buffer_pairs_vect land here and are written back out
        /// when this object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
#endregion
