/*
 * Message classes for protobuf-net that describe options for a rule: ConfigOptions carries three
 * optional strings, and AnalyticsConfigMotionRegionDetectorRuleOptions wraps one ConfigOptions
 * together with integer limits and boolean capability flags. Every scalar follows the same scheme:
 * a nullable backing field where null means unset, a getter that returns the type's default, and
 * Specified, ShouldSerialize and Reset members that all read or clear that one field. Main setters
 * raise PropertyChanged; flag changes do not. Each class also keeps an extension object for fields
 * the serializer does not recognise.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Dev.Analytics
{
    /// <summary>
    /// Only name is given a ProtoMember number (field 2); rule_type and type share the same
    /// optional-string storage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ConfigOptions")]
    public class ConfigOptions : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _rule_type;

        private string _name;

        private string _type;

        private IExtension _extensionObject;

        public ConfigOptions()
        {
        }

        public string rule_type
        {
            // Reads as an empty string when unset; rule_typeSpecified tells that apart from an
            // explicitly empty value.
            get { return _rule_type ?? ""; }
            set
            {
                _rule_type = value;
                OnPropertyChanged("rule_type");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool rule_typeSpecified
        {
            get { return _rule_type != null; }
            set
            {
                // Acts only on a real state change: true while unset stores the getter's fallback,
                // and false while set clears the field to null; neither case raises
                // PropertyChanged.
                if (value == (_rule_type == null))
                {
                    _rule_type = value ? rule_type : (string)null;
                }
            }
        }

        /// <summary>
        /// Named for the ShouldSerialize pattern that serializer and component-model reflection
        /// look up; it reports only whether a value was assigned.
        /// </summary>
        private bool ShouldSerializerule_type()
        {
            return rule_typeSpecified;
        }

        /// <summary>
        /// Returns rule_type to unset through the Specified setter, so listeners are not notified.
        /// </summary>
        private void Resetrule_type()
        {
            rule_typeSpecified = false;
        }

        /// <summary>
        /// Field 2 in default string encoding, written only when a value has been assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set
            {
                // Assigning null here returns name to unset, and PropertyChanged still fires with
                // "name".
                _name = value;
                OnPropertyChanged("name");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                if (value == (_name == null))
                {
                    _name = value ? name : (string)null;
                }
            }
        }

        private bool ShouldSerializename()
        {
            return nameSpecified;
        }

        private void Resetname()
        {
            nameSpecified = false;
        }

        public string type
        {
            // Same fallback as the other strings: unset reads as empty, and typeSpecified records
            // whether anything was assigned.
            get { return _type ?? ""; }
            set
            {
                _type = value;
                OnPropertyChanged("type");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null))
                {
                    _type = value ? type : (string)null;
                }
            }
        }

        private bool ShouldSerializetype()
        {
            return typeSpecified;
        }

        private void Resettype()
        {
            typeSpecified = false;
        }

        /// <summary>
        /// Raised by the main setters only; toggling a Specified flag or calling a Reset method
        /// changes the stored value silently.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on the setter's thread, with this instance as sender.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation that lets protobuf-net keep unrecognised fields in
        /// _extensionObject, allocating the holder only when createIfMissing asks for it.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Groups a nested ConfigOptions with integer limits and boolean capability flags, each of
    /// which can be left unset.
    /// </summary>
    [global::System.Serializable]
    [ProtoBuf.ProtoContract(Name = "AnalyticsConfigMotionRegionDetectorRuleOptions")]
    public class AnalyticsConfigMotionRegionDetectorRuleOptions : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A nested message reference with no Specified flag; it stays null until assigned.
        /// </summary>
        private ConfigOptions _config_options;

        private int? _max_regions;

        private bool? _disarm_support;

        private bool? _polygon_support;

        private int? _polygon_min;

        private int? _polygon_max;

        private bool? _single_sensitivity_support;

        private bool? _rule_notification;

        private IExtension _extensionObject;

        public AnalyticsConfigMotionRegionDetectorRuleOptions()
        {
        }

        /// <summary>
        /// DefaultValue(null) tells component-model code that a missing nested ConfigOptions is the
        /// default state.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        public ConfigOptions config_options
        {
            get { return _config_options; }
            set
            {
                _config_options = value;
                OnPropertyChanged("config_options");
            }
        }

        public int max_regions
        {
            // Unset reads as 0. The setter stores any int, negatives included, with no range
            // check.
            get { return _max_regions ?? 0; }
            set
            {
                _max_regions = value;
                OnPropertyChanged("max_regions");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool max_regionsSpecified
        {
            get { return _max_regions != null; }
            set
            {
                if (value == (_max_regions == null))
                {
                    // On a fresh instance, max_regionsSpecified = true stores 0; setting it to
                    // false afterwards drops the value, so max_regions still reads 0 but is now
                    // unspecified.
                    _max_regions = value ? max_regions : (int?)null;
                }
            }
        }

        /// <summary>
        /// Reports only whether a value was assigned, so an explicit 0 is still treated as present.
        /// </summary>
        private bool ShouldSerializemax_regions()
        {
            return max_regionsSpecified;
        }

        private void Resetmax_regions()
        {
            max_regionsSpecified = false;
        }

        public bool disarm_support
        {
            // Nullable bool: unset and false both read false, and disarm_supportSpecified is what
            // separates them.
            get { return _disarm_support ?? false; }
            set
            {
                _disarm_support = value;
                OnPropertyChanged("disarm_support");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool disarm_supportSpecified
        {
            get { return _disarm_support != null; }
            set
            {
                if (value == (_disarm_support == null))
                {
                    _disarm_support = value ? disarm_support : (bool?)null;
                }
            }
        }

        private bool ShouldSerializedisarm_support()
        {
            return disarm_supportSpecified;
        }

        private void Resetdisarm_support()
        {
            disarm_supportSpecified = false;
        }

        public bool polygon_support
        {
            // Same three-state storage as disarm_support; it reads false unless true was assigned.
            get { return _polygon_support ?? false; }
            set
            {
                _polygon_support = value;
                OnPropertyChanged("polygon_support");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool polygon_supportSpecified
        {
            get { return _polygon_support != null; }
            set
            {
                if (value == (_polygon_support == null))
                {
                    _polygon_support = value ? polygon_support : (bool?)null;
                }
            }
        }

        private bool ShouldSerializepolygon_support()
        {
            return polygon_supportSpecified;
        }

        private void Resetpolygon_support()
        {
            polygon_supportSpecified = false;
        }

        public int polygon_min
        {
            // Nothing ties polygon_min to polygon_max or to polygon_support; each is stored
            // independently, so a min of 5 and a max of 3 are both accepted.
            get { return _polygon_min ?? 0; }
            set
            {
                _polygon_min = value;
                OnPropertyChanged("polygon_min");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool polygon_minSpecified
        {
            get { return _polygon_min != null; }
            set
            {
                if (value == (_polygon_min == null))
                {
                    _polygon_min = value ? polygon_min : (int?)null;
                }
            }
        }

        private bool ShouldSerializepolygon_min()
        {
            return polygon_minSpecified;
        }

        private void Resetpolygon_min()
        {
            polygon_minSpecified = false;
        }

        public int polygon_max
        {
            // Unset reads 0, the same as an explicit maximum of 0; polygon_maxSpecified records
            // which case applies.
            get { return _polygon_max ?? 0; }
            set
            {
                _polygon_max = value;
                OnPropertyChanged("polygon_max");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool polygon_maxSpecified
        {
            get { return _polygon_max != null; }
            set
            {
                if (value == (_polygon_max == null))
                {
                    _polygon_max = value ? polygon_max : (int?)null;
                }
            }
        }

        private bool ShouldSerializepolygon_max()
        {
            return polygon_maxSpecified;
        }

        private void Resetpolygon_max()
        {
            polygon_maxSpecified = false;
        }

        public bool single_sensitivity_support
        {
            // Reads false when never assigned; single_sensitivity_supportSpecified tells that
            // apart from an explicit false.
            get { return _single_sensitivity_support ?? false; }
            set
            {
                _single_sensitivity_support = value;
                OnPropertyChanged("single_sensitivity_support");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool single_sensitivity_supportSpecified
        {
            get { return _single_sensitivity_support != null; }
            set
            {
                if (value == (_single_sensitivity_support == null))
                {
                    _single_sensitivity_support = value ? single_sensitivity_support : (bool?)null;
                }
            }
        }

        private bool ShouldSerializesingle_sensitivity_support()
        {
            return single_sensitivity_supportSpecified;
        }

        private void Resetsingle_sensitivity_support()
        {
            single_sensitivity_supportSpecified = false;
        }

        public bool rule_notification
        {
            // Same fallback as the other flags: unset and false read alike until
            // rule_notificationSpecified is checked.
            get { return _rule_notification ?? false; }
            set
            {
                _rule_notification = value;
                OnPropertyChanged("rule_notification");
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool rule_notificationSpecified
        {
            get { return _rule_notification != null; }
            set
            {
                if (value == (_rule_notification == null))
                {
                    _rule_notification = value ? rule_notification : (bool?)null;
                }
            }
        }

        private bool ShouldSerializerule_notification()
        {
            return rule_notificationSpecified;
        }

        /// <summary>
        /// Clears the flag through the Specified setter, leaving it unset rather than false.
        /// </summary>
        private void Resetrule_notification()
        {
            rule_notificationSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked only from the main setters, with the property's name as a string.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation: protobuf-net keeps unknown fields for this message
        /// in _extensionObject so they survive a read-then-write round trip.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing);
        }
    }
}
