/*
 * Defines three protobuf messages. The first holds an identifier, a name and a description, the
 * second holds a single URI string, and the third holds two boolean options and two unsigned frame
 * limits. Scalar and string fields use a nullable backing field, a getter that returns a default
 * while unset, a setter that stores the value and raises PropertyChanged, and a Specified flag
 * backed by ShouldSerialize and Reset methods. protobuf-net uses those methods to skip unset
 * fields. gid is the exception: it has no Specified flag, and its presence is simply whether the
 * reference is non-null. Each class keeps the unknown fields it reads in its own extension object,
 * so they are written again on output.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.LicensePlate
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WatchListSummary")]
    public class WatchListSummary : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A null gid means unset. The getter returns null rather than an empty instance, so
        /// callers must null-check before reading inside it.
        /// </summary>
        private Gid _gid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Gid gid
        {
            get => _gid;
            set
            {
              _gid = value;
              OnPropertyChanged("gid");
            }
        }
      
        private string _name = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // An unset name reads as "". Only nameSpecified shows whether one was actually
            // supplied.
            get => _name ?? "";
            set
            {
              _name = value;
              OnPropertyChanged("name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get => _name != null;
            set
            {
                // For example, with the name unset, setting true stores "" and makes it present.
                // With it set to some text, setting false clears it to null, and it is then left
                // out of the output.
                if(value == (_name == null)) _name = value ? this.name : null;
            }
        }

        bool ShouldSerializename() => nameSpecified;
        void Resetname() => nameSpecified = false;
        /// <summary>
        /// Same presence rules as name: null means unset, and the getter returns "".
        /// </summary>
        private string _description = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get => _description ?? "";
            set
            {
              _description = value;
              OnPropertyChanged("description");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool descriptionSpecified
        {
            get => _description != null;
            set
            {
                if(value == (_description == null)) _description = value ? this.description : null;
            }
        }
        bool ShouldSerializedescription() => descriptionSpecified;
        void Resetdescription() => descriptionSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Message with a single optional string field, uri.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Activation")]
    public class Activation : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _uri = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uri", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uri
        {
            // No format check is done: any string, including an empty one, is stored and
            // serialized as given.
            get => _uri ?? "";
            set
            {
              _uri = value;
              OnPropertyChanged("uri");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool uriSpecified
        {
            get => _uri != null;
            set
            {
                // Setting true while unset stores "" through the getter, so an empty uri is then
                // written to the wire.
                if(value == (_uri == null)) _uri = value ? this.uri : null;
            }
        }
        bool ShouldSerializeuri() => uriSpecified;
        void Reseturi() => uriSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// Message with two optional boolean options and two optional unsigned frame limits.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Config")]
    public class Config : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// An unset option reads as false. support_max_image_analysis_rateSpecified separates an
        /// explicit false from an absent one.
        /// </summary>
        private bool? _support_max_image_analysis_rate = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"support_max_image_analysis_rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool support_max_image_analysis_rate
        {
            get => _support_max_image_analysis_rate ?? default(bool);
            set
            {
              _support_max_image_analysis_rate = value;
              OnPropertyChanged("support_max_image_analysis_rate");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool support_max_image_analysis_rateSpecified
        {
            get => _support_max_image_analysis_rate != null;
            set
            {
                if(value == (_support_max_image_analysis_rate == null)) _support_max_image_analysis_rate = value ? this.support_max_image_analysis_rate : (bool?)null;
            }
        }
        bool ShouldSerializesupport_max_image_analysis_rate() => support_max_image_analysis_rateSpecified;
        void Resetsupport_max_image_analysis_rate() => support_max_image_analysis_rateSpecified = false;

        private bool? _gpu_mode = null;
        /// <summary>
        /// Follows the same rules: unset reads as false, and setting the property to false still
        /// marks it present and serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gpu_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool gpu_mode
        {
            get => _gpu_mode ?? default(bool);
            set
            {
                _gpu_mode = value;
                OnPropertyChanged("gpu_mode");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool gpu_modeSpecified
        {
            get => _gpu_mode != null;
            set
            {
                if(value == (_gpu_mode == null)) _gpu_mode = value ? this.gpu_mode : (bool?)null;
            }
        }
        bool ShouldSerializegpu_mode() => gpu_modeSpecified;
        void Resetgpu_mode() => gpu_modeSpecified = false;

        private uint? _max_frame_width = null;
        /// <summary>
        /// TwosComplement makes this a plain varint, so small widths stay short; 1920 takes two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_frame_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_frame_width
        {
            get => _max_frame_width ?? default(uint);
            set
            {
                _max_frame_width = value;
                OnPropertyChanged("max_frame_width");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool max_frame_widthSpecified
        {
            get => _max_frame_width != null;
            set
            {
                // With the width unset, setting true stores 0, and a present 0 is then written
                // out. No check keeps the width above zero.
                if(value == (_max_frame_width == null)) _max_frame_width = value ? this.max_frame_width : (uint?)null;
            }
        }
        bool ShouldSerializemax_frame_width() => max_frame_widthSpecified;
        void Resetmax_frame_width() => max_frame_widthSpecified = false;

        private uint? _max_frame_height = null;
        /// <summary>
        /// Same encoding and presence rules as max_frame_width. An unset height reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"max_frame_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_frame_height
        {
            get => _max_frame_height ?? default(uint);
            set
            {
                _max_frame_height = value;
                OnPropertyChanged("max_frame_height");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool max_frame_heightSpecified
        {
            get => _max_frame_height != null;
            set
            {
                // Setting false drops a stored height back to unset, and it is then omitted from
                // serialization.
                if(value == (_max_frame_height == null)) _max_frame_height = value ? this.max_frame_height : (uint?)null;
            }
        }
        bool ShouldSerializemax_frame_height() => max_frame_heightSpecified;
        void Resetmax_frame_height() => max_frame_heightSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields this class does not declare, so they are written back out
        /// on serialization.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips the call when nothing is subscribed. Overrides receive the same
        /// field name string the setter passed in.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
