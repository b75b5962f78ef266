/*
 * Message classes for protobuf-net that hold an outgoing Request (a byte payload plus tuning
 * options) and a nested result tree: ResultVect lists Result entries, each of which can hold
 * scores, Candidate alternatives and a Box of four Dot points. Every optional scalar uses the same
 * scheme: a nullable backing field where null means unset, a getter that returns the type's
 * default, and Specified, ShouldSerialize and Reset members that all read or clear that one field.
 * Main setters raise PropertyChanged. Collections are get-only lists created with the object. Each
 * class also keeps an extension object for fields the serializer does not recognise.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Analytics.LicensePlate
{
    /// <summary>
    /// Only data and context carry ProtoMember numbers here, as fields 3 and 4; the other options
    /// use the same nullable storage pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Request")]
    public class Request : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the width was never set, which is kept distinct from an explicit 0 even
        /// though both read as 0.
        /// </summary>
        private ulong? _valid_width;

        private ulong? _valid_height;

        private byte[] _data;

        private string _context;

        private float? _min_confidence;

        private bool? _gpu;

        private IExtension _extensionObject;

        public Request()
        {
        }

        public ulong valid_width
        {
            // Falls back to 0 when unset, so callers must check valid_widthSpecified to tell "not
            // set" from a real 0.
            get { return _valid_width ?? 0UL; }
            set
            {
                // Any assignment, including 0, marks the value as specified.
                _valid_width = value;
                OnPropertyChanged("valid_width");
            }
        }

        /// <summary>
        /// The flag is derived entirely from whether _valid_width is null; XmlIgnore keeps it out
        /// of XML output, and Browsable(false) hides it from property grids.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool valid_widthSpecified
        {
            get { return _valid_width != null; }
            set
            {
                // The body runs only when the request changes state (true while unset, or false
                // while set); repeating the current state does nothing, so setting true on a
                // stored 42 keeps 42.
                if (value == (_valid_width == null))
                {
                    // Turning the flag on stores the getter's fallback, so on a fresh instance
                    // valid_widthSpecified = true leaves valid_width at 0 but now specified;
                    // turning it off nulls the field. No PropertyChanged is raised on this path.
                    _valid_width = value ? valid_width : (ulong?)null;
                }
            }
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that component-model and serializer
        /// reflection look up; it reports whether a value was set, not whether it differs from 0.
        /// </summary>
        private bool ShouldSerializevalid_width()
        {
            return valid_widthSpecified;
        }

        /// <summary>
        /// Returns the value to unset through the Specified setter, so no change notification
        /// fires.
        /// </summary>
        private void Resetvalid_width()
        {
            valid_widthSpecified = false;
        }

        /// <summary>
        /// Same pattern as valid_width: unset reads as 0, and valid_heightSpecified is the only way
        /// to tell that apart from an explicit 0.
        /// </summary>
        public ulong valid_height
        {
            get { return _valid_height ?? 0UL; }
            set
            {
                _valid_height = value;
                OnPropertyChanged("valid_height");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool valid_heightSpecified
        {
            get { return _valid_height != null; }
            set
            {
                if (value == (_valid_height == null))
                {
                    _valid_height = value ? valid_height : (ulong?)null;
                }
            }
        }

        private bool ShouldSerializevalid_height()
        {
            return valid_heightSpecified;
        }

        private void Resetvalid_height()
        {
            valid_heightSpecified = false;
        }

        /// <summary>
        /// Field 3 is written as a length-delimited byte block; the setter keeps the caller's array
        /// reference as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] data
        {
            // Returns null when unset, unlike the other properties, whose fallbacks are non-null
            // values.
            get { return _data ?? null; }
            set
            {
                _data = value;
                OnPropertyChanged("data");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool dataSpecified
        {
            // An empty array counts as specified; only a null reference means unset.
            get { return _data != null; }
            set
            {
                if (value == (_data == null))
                {
                    // The getter's fallback is null, so asking for true while unset assigns null
                    // back, and the flag stays false until an array is assigned.
                    _data = value ? data : (byte[])null;
                }
            }
        }

        private bool ShouldSerializedata()
        {
            return dataSpecified;
        }

        private void Resetdata()
        {
            dataSpecified = false;
        }

        /// <summary>
        /// Field 4. Assigning null through this setter returns the field to the unset state while
        /// still raising PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string context
        {
            // An unset context reads as an empty string; contextSpecified separates that from a
            // deliberately stored empty value.
            get { return _context ?? ""; }
            set
            {
                _context = value;
                OnPropertyChanged("context");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool contextSpecified
        {
            get { return _context != null; }
            set
            {
                if (value == (_context == null))
                {
                    // Turning the flag on while unset stores the getter's fallback string, which
                    // makes the field specified without changing what it reads as.
                    _context = value ? context : (string)null;
                }
            }
        }

        private bool ShouldSerializecontext()
        {
            return contextSpecified;
        }

        private void Resetcontext()
        {
            contextSpecified = false;
        }

        /// <summary>
        /// Unset reads as 0, which cannot be told apart from a deliberately set 0 without
        /// min_confidenceSpecified.
        /// </summary>
        public float min_confidence
        {
            get { return _min_confidence ?? 0F; }
            set
            {
                _min_confidence = value;
                OnPropertyChanged("min_confidence");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool min_confidenceSpecified
        {
            get { return _min_confidence != null; }
            set
            {
                if (value == (_min_confidence == null))
                {
                    _min_confidence = value ? min_confidence : (float?)null;
                }
            }
        }

        private bool ShouldSerializemin_confidence()
        {
            return min_confidenceSpecified;
        }

        private void Resetmin_confidence()
        {
            min_confidenceSpecified = false;
        }

        /// <summary>
        /// Three states underneath (null, false or true); the getter folds null into false, so
        /// gpuSpecified is the only way to see whether false was chosen.
        /// </summary>
        public bool gpu
        {
            get { return _gpu ?? false; }
            set
            {
                _gpu = value;
                OnPropertyChanged("gpu");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool gpuSpecified
        {
            get { return _gpu != null; }
            set
            {
                if (value == (_gpu == null))
                {
                    _gpu = value ? gpu : (bool?)null;
                }
            }
        }

        private bool ShouldSerializegpu()
        {
            return gpuSpecified;
        }

        private void Resetgpu()
        {
            gpuSpecified = false;
        }

        /// <summary>
        /// Raised only by the main property setters; the Specified setters, the Reset methods and
        /// list mutations change state without notifying.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on the thread that performed the set, with this instance as
        /// sender and the property's name as a string.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation: protobuf-net keeps fields it does not recognise in
        /// _extensionObject so they can be written back out, and createIfMissing decides whether
        /// the holder is allocated on first use.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Top-level result container: a single repeated field 1 of Result messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResultVect")]
    public class ResultVect : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private IExtension _extensionObject;

        /// <summary>
        /// Created once and readonly, so results is never null; deserialization fills this same
        /// list rather than replacing it.
        /// </summary>
        private readonly List<Result> _results = new List<Result>();

        public ResultVect()
        {
        }

        [global::ProtoBuf.ProtoMember(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Result> results
        {
            // There is no setter; callers add to or clear the returned list, and those changes
            // raise no PropertyChanged.
            get { return _results; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One result entry. Scores (field 3), confidence (field 4) and candidates (field 6) carry
    /// ProtoMember numbers; approved, license and box use the same optional storage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Result")]
    public class Result : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private bool? _approved;

        private string _license;

        private readonly List<float> _scores = new List<float>();

        private float? _confidence;

        private Box _box;

        private IExtension _extensionObject;

        private readonly List<Candidate> _candidates = new List<Candidate>();

        public Result()
        {
        }

        public bool approved
        {
            // Unset reads as false, so approvedSpecified is needed to tell a missing flag from an
            // explicit false.
            get { return _approved ?? false; }
            set
            {
                _approved = value;
                OnPropertyChanged("approved");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool approvedSpecified
        {
            get { return _approved != null; }
            set
            {
                if (value == (_approved == null))
                {
                    _approved = value ? approved : (bool?)null;
                }
            }
        }

        private bool ShouldSerializeapproved()
        {
            return approvedSpecified;
        }

        private void Resetapproved()
        {
            approvedSpecified = false;
        }

        public string license
        {
            // An empty string is returned when unset; licenseSpecified distinguishes that from an
            // explicitly empty license.
            get { return _license ?? ""; }
            set
            {
                _license = value;
                OnPropertyChanged("license");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool licenseSpecified
        {
            get { return _license != null; }
            set
            {
                if (value == (_license == null))
                {
                    _license = value ? license : (string)null;
                }
            }
        }

        private bool ShouldSerializelicense()
        {
            return licenseSpecified;
        }

        private void Resetlicense()
        {
            licenseSpecified = false;
        }

        /// <summary>
        /// Repeated float field 3 with fixed-size encoding, so each value takes four bytes on the
        /// wire; the list is created with the object and never replaced.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"scores", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<float> scores
        {
            get { return _scores; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            // Field 4 is a fixed 32-bit float. Because default(float) is 0, an unset confidence
            // and a confidence of 0 read alike.
            get { return _confidence ?? default(float); }
            set
            {
                _confidence = value;
                OnPropertyChanged("confidence");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set
            {
                if (value == (_confidence == null))
                {
                    _confidence = value ? confidence : (float?)null;
                }
            }
        }

        private bool ShouldSerializeconfidence()
        {
            return confidenceSpecified;
        }

        private void Resetconfidence()
        {
            confidenceSpecified = false;
        }

        /// <summary>
        /// A plain reference with no Specified flag: null means no box, and DefaultValue(null)
        /// tells component-model code that null is the default.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        public Box box
        {
            get { return _box; }
            set
            {
                _box = value;
                OnPropertyChanged("box");
            }
        }

        /// <summary>
        /// Repeated field 6 of Candidate messages; like scores, the list always exists and is only
        /// changed in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"candidates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Candidate> candidates
        {
            get { return _candidates; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An alternative reading: an optional license string (field 1) and an optional fixed-size
    /// confidence (field 2).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Candidate")]
    public class Candidate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _license;

        private float? _confidence;

        private IExtension _extensionObject;

        public Candidate()
        {
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "license", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string license
        {
            get { return _license ?? ""; }
            set
            {
                _license = value;
                OnPropertyChanged("license");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool licenseSpecified
        {
            get { return _license != null; }
            set
            {
                if (value == (_license == null))
                {
                    // When turned on while unset, the flag stores the getter's fallback string;
                    // when turned off, it clears the field to null.
                    _license = value ? license : (string)null;
                }
            }
        }

        private bool ShouldSerializelicense()
        {
            return licenseSpecified;
        }

        private void Resetlicense()
        {
            licenseSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            // Reads 0 when unset; confidenceSpecified tells a missing score from a zero score.
            get { return _confidence ?? default(float); }
            set
            {
                _confidence = value;
                OnPropertyChanged("confidence");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set
            {
                if (value == (_confidence == null))
                {
                    _confidence = value ? confidence : (float?)null;
                }
            }
        }

        private bool ShouldSerializeconfidence()
        {
            return confidenceSpecified;
        }

        private void Resetconfidence()
        {
            confidenceSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds four Dot references named ul, ur, bl and br, each null until assigned; no relation
    /// between the four points is checked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Box")]
    public class Box : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private Dot _ul;

        private Dot _ur;

        private Dot _bl;

        private Dot _br;

        private IExtension _extensionObject;

        public Box()
        {
        }

        [global::System.ComponentModel.DefaultValue(null)]
        public Dot ul
        {
            get { return _ul; }
            set
            {
                _ul = value;
                OnPropertyChanged("ul");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        public Dot ur
        {
            get { return _ur; }
            set
            {
                _ur = value;
                OnPropertyChanged("ur");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        public Dot bl
        {
            get { return _bl; }
            set
            {
                _bl = value;
                OnPropertyChanged("bl");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        public Dot br
        {
            get { return _br; }
            set
            {
                _br = value;
                OnPropertyChanged("br");
            }
        }

        /// <summary>
        /// Fires only when one of the four Dot references is replaced, not when a coordinate inside
        /// a Dot changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A point with two optional unsigned coordinates: x as field 1 and y as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Dot")]
    public class Dot : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private uint? _x;

        private uint? _y;

        private IExtension _extensionObject;

        public Dot()
        {
        }

        /// <summary>
        /// TwosComplement writes the uint as a plain varint, so coordinates up to 127 take one byte
        /// and 300, for example, takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint x
        {
            // Reads 0 when unset, so a point at the origin and a point with no x both read 0; only
            // xSpecified separates them.
            get { return _x ?? 0U; }
            set
            {
                _x = value;
                OnPropertyChanged("x");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set
            {
                if (value == (_x == null))
                {
                    _x = value ? x : (uint?)null;
                }
            }
        }

        private bool ShouldSerializex()
        {
            return xSpecified;
        }

        private void Resetx()
        {
            xSpecified = false;
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint y
        {
            // Same fallback as x: an unset y reads 0, and ySpecified is the only way to tell it
            // from a real 0.
            get { return _y ?? 0U; }
            set
            {
                _y = value;
                OnPropertyChanged("y");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set
            {
                if (value == (_y == null))
                {
                    _y = value ? y : (uint?)null;
                }
            }
        }

        private bool ShouldSerializey()
        {
            return ySpecified;
        }

        private void Resety()
        {
            ySpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }
}
