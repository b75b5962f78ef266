/*
 * Defines protobuf-net message contracts: a notification configuration that wraps private SMTP
 * settings, plus event types for a location (a name and an optional latitude/longitude pair) and
 * an image reference with a typed kind. Every public value setter raises PropertyChanged, so bound
 * views can react to edits. Scalar and string fields keep a nullable backing field so the message
 * can tell "absent" apart from "set to the default". The getters hide this by returning a default,
 * while the *Specified, ShouldSerialize* and Reset* members expose and control whether a field is
 * present. Each class also keeps an extension object so that unrecognized fields survive a
 * read-then-write cycle.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.ExternalNotifier
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotificationCfgPrivate")]
    public class NotificationCfgPrivate : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null reference means the message carries no SMTP settings; DefaultValue(null) marks
        /// null as the default.
        /// </summary>
        private global::Pb.CmnSys.Email.SmtpSettingsPrivate _smtp_settings_private = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"smtp_settings_private", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Email.SmtpSettingsPrivate smtp_settings_private
        {
            get { return _smtp_settings_private; }
            // The event fires only after the field is stored, so handlers that read the property
            // see the new value.
            set { _smtp_settings_private = value; OnPropertyChanged("smtp_settings_private"); }
        }

        public NotificationCfgPrivate() { }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation: protobuf-net calls this to store or fetch fields it
        /// cannot map to a member. With createIfMissing false it can return null, and with true it
        /// creates the store in extensionObject on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Both coordinates are optional and tracked independently, so a message may carry just one of
    /// them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GeoLocation")]
    public class GeoLocation : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public GeoLocation() { }

        /// <summary>
        /// A null value means latitude was never set or was cleared. It is different from an
        /// explicit 0.0, which still counts as present.
        /// </summary>
        private double? _latitude;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double latitude
        {
            // An absent latitude reads as 0.0, so check latitudeSpecified to tell "missing" from
            // "equator".
            get { return _latitude ?? default(double); }
            set { _latitude = value; OnPropertyChanged("latitude"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool latitudeSpecified
        {
            get { return _latitude != null; }
            // The assignment runs only when the request changes presence. For example, if latitude
            // is absent and latitudeSpecified is set to true, the field becomes 0.0 from the
            // getter's default. Setting it to false on a present value nulls the field. Setting it
            // to true while 12.5 is stored leaves 12.5 untouched. This setter never raises
            // PropertyChanged.
            set { if (value == (_latitude == null)) _latitude = value ? this.latitude : (double?)null; }
        }
        /// <summary>
        /// protobuf-net checks this method and writes the field only when it is present.
        /// </summary>
        private bool ShouldSerializelatitude() => latitudeSpecified;
        /// <summary>
        /// Clearing presence returns the field to null, so the getter reports the default again.
        /// </summary>
        private void Resetlatitude() => latitudeSpecified = false;

        private double? _longitude;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double longitude
        {
            get { return _longitude ?? default(double); }
            set { _longitude = value; OnPropertyChanged("longitude"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool longitudeSpecified
        {
            get { return _longitude != null; }
            // Uses the same presence rule as latitudeSpecified: setting true on an absent
            // longitude stores 0.0, and setting false drops any stored value.
            set { if (value == (_longitude == null)) _longitude = value ? this.longitude : (double?)null; }
        }
        private bool ShouldSerializelongitude() => longitudeSpecified;
        private void Resetlongitude() => longitudeSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Location")]
    public class Location : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public Location() { }

        private string _location_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"location_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string location_name
        {
            // An unset name reads as an empty string, never null. Use location_nameSpecified to
            // tell an explicit "" from a missing name.
            get { return _location_name ?? ""; }
            set { _location_name = value; OnPropertyChanged("location_name"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool location_nameSpecified
        {
            get { return _location_name != null; }
            // Setting this to true on a missing name stores "", which then counts as present and
            // is written out.
            set { if (value == (_location_name == null)) _location_name = value ? this.location_name : null; }
        }
        private bool ShouldSerializelocation_name() => location_nameSpecified;
        private void Resetlocation_name() => location_nameSpecified = false;

        /// <summary>
        /// A nested message whose presence is the reference itself, so it has no Specified or
        /// ShouldSerialize pair.
        /// </summary>
        private GeoLocation _geo_location = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"geo_location", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GeoLocation geo_location
        {
            get { return _geo_location; }
            set { _geo_location = value; OnPropertyChanged("geo_location"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ImageRef")]
    public class ImageRef : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public ImageRef() { }

        private string _image_ref;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"image_ref", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string image_ref
        {
            get { return _image_ref ?? ""; }
            set { _image_ref = value; OnPropertyChanged("image_ref"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool image_refSpecified
        {
            get { return _image_ref != null; }
            set { if (value == (_image_ref == null)) _image_ref = value ? this.image_ref : null; }
        }
        private bool ShouldSerializeimage_ref() => image_refSpecified;
        private void Resetimage_ref() => image_refSpecified = false;

        /// <summary>
        /// The nullable enum lets an explicit IMAGE_REF_TYPE_UNKOWN be told apart from a field that
        /// was never set.
        /// </summary>
        private ImageRefType? _image_ref_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"image_ref_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ImageRefType image_ref_type
        {
            // A missing type reads as IMAGE_REF_TYPE_UNKOWN, which is the same result as an
            // explicit unknown, so callers must check image_ref_typeSpecified if the difference
            // matters.
            get { return _image_ref_type ?? ImageRefType.IMAGE_REF_TYPE_UNKOWN; }
            set { _image_ref_type = value; OnPropertyChanged("image_ref_type"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool image_ref_typeSpecified
        {
            get { return _image_ref_type != null; }
            // Marking an absent type as specified stores IMAGE_REF_TYPE_UNKOWN, so that value is
            // then written to the wire.
            set { if (value == (_image_ref_type == null)) _image_ref_type = value ? this.image_ref_type : (ImageRefType?)null; }
        }
        private bool ShouldSerializeimage_ref_type() => image_ref_typeSpecified;
        private void Resetimage_ref_type() => image_ref_typeSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
