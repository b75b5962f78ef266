/*
 * Declares protobuf-net message classes for learned activity statistics, auto interval clustering
 * state with its motion-feature entries, and per-function performance timings. Each scalar sits in
 * a nullable backing field so that "never set" differs from "set to zero": the public property
 * reads a default when the field is absent, its Specified companion reports and toggles presence,
 * and ShouldSerialize/Reset methods expose that presence under names that serializers and
 * component tools look for. Every property setter raises PropertyChanged with its own name, while
 * lists are exposed by reference and changed in place. Each class keeps an extension object for
 * protobuf-net's IExtensible support.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Metadata.Annex
{

    /// <summary>
    /// Combines two nested message references, which are null when absent, with three optional
    /// unsigned counts that use nullable presence tracking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LearnedStatistics")]
    public class LearnedStatistics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null value means no activity pattern is attached, so this reference needs no Specified
        /// flag: null itself marks absence.
        /// </summary>
        private Pb.Metadata.Annex.ActivityPatternTime _activity_pattern_time;
        /// <summary>
        /// These three are nullable so that an unset count (null) stays distinct from an explicit
        /// 0, even though both read back as 0 through the property.
        /// </summary>
        private uint? _number_of_cells_y;
        private uint? _number_of_cells_x;
        private uint? _number_of_bins;
        private Pb.Metadata.Annex.DataRef _histograms_of_activity_pattern_time;
        /// <summary>
        /// Holds protobuf-net's store for fields this contract does not declare; it stays null
        /// until GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public LearnedStatistics() { }

        /// <summary>
        /// DefaultValue(null) tells reflection-based tools that null is the resting state, which
        /// matches the backing field starting out null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Metadata.Annex.ActivityPatternTime activity_pattern_time
        {
            get => _activity_pattern_time;
            set
            {
                // The setter has no equality check, so assigning the same instance still raises
                // the event; assigning null detaches the pattern.
                _activity_pattern_time = value;
                OnPropertyChanged("activity_pattern_time");
            }
        }

        public uint number_of_cells_y
        {
            // An absent value reads as 0, so a caller that must tell "unset" from "zero" has to
            // check number_of_cells_ySpecified.
            get => _number_of_cells_y ?? default;
            set
            {
                // Any assignment, including 0, marks the field present: after number_of_cells_y =
                // 0, number_of_cells_ySpecified is true.
                _number_of_cells_y = value;
                OnPropertyChanged("number_of_cells_y");
            }
        }
        /// <summary>
        /// XmlIgnore stops the flag from being written as its own XML member, and Browsable(false)
        /// hides it from property grids, because it switches presence and holds no data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_cells_ySpecified
        {
            get => _number_of_cells_y != null;
            // The assignment runs only when the request changes presence. Setting true on an
            // absent field stores the getter's current result (0), setting false on a present
            // field stores null, and a request that matches the current state does nothing. This
            // setter raises no PropertyChanged.
            set { if (value == (_number_of_cells_y == null)) _number_of_cells_y = value ? this.number_of_cells_y : (uint?)null; }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern, so tools that honour it skip this count
        /// while it is null.
        /// </summary>
        private bool ShouldSerializenumber_of_cells_y() => number_of_cells_ySpecified;
        /// <summary>
        /// Clears through the Specified setter, so the value drops back to null and the getter
        /// reads 0 again.
        /// </summary>
        private void Resetnumber_of_cells_y() => number_of_cells_ySpecified = false;

        /// <summary>
        /// Follows the same presence rules as number_of_cells_y: an absent value reads 0, and any
        /// assignment marks the field present.
        /// </summary>
        public uint number_of_cells_x
        {
            get => _number_of_cells_x ?? default;
            set
            {
                _number_of_cells_x = value;
                OnPropertyChanged("number_of_cells_x");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_cells_xSpecified
        {
            get => _number_of_cells_x != null;
            // Example: with _number_of_cells_x = 5, setting false makes it null, and setting true
            // afterwards restores presence with 0, not 5.
            set { if (value == (_number_of_cells_x == null)) _number_of_cells_x = value ? this.number_of_cells_x : (uint?)null; }
        }
        private bool ShouldSerializenumber_of_cells_x() => number_of_cells_xSpecified;
        private void Resetnumber_of_cells_x() => number_of_cells_xSpecified = false;

        /// <summary>
        /// Optional bin count with the same nullable presence handling: it reads 0 while unset.
        /// </summary>
        public uint number_of_bins
        {
            get => _number_of_bins ?? default;
            set
            {
                _number_of_bins = value;
                OnPropertyChanged("number_of_bins");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_binsSpecified
        {
            get => _number_of_bins != null;
            // Toggling presence on stores 0; toggling it off discards whatever count was held.
            set { if (value == (_number_of_bins == null)) _number_of_bins = value ? this.number_of_bins : (uint?)null; }
        }
        private bool ShouldSerializenumber_of_bins() => number_of_binsSpecified;
        private void Resetnumber_of_bins() => number_of_binsSpecified = false;

        /// <summary>
        /// Reference to a DataRef message, where null marks absence; assigning the same instance
        /// again still raises the event.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Metadata.Annex.DataRef histograms_of_activity_pattern_time
        {
            get => _histograms_of_activity_pattern_time;
            set
            {
                _histograms_of_activity_pattern_time = value;
                OnPropertyChanged("histograms_of_activity_pattern_time");
            }
        }
        /// <summary>
        /// Raised by each property setter in this class, but not by the Specified setters or the
        /// Reset methods.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied into a local before the null test, so a handler removed on
            // another thread between the test and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit interface implementation, reachable only through IExtensible. The field is
        /// passed by ref so the helper can create and store the extension object on first request
        /// when createIfMissing is true, and otherwise return what is already stored, possibly
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Holds two optional ulong timestamps plus a list of MotionBasedFeature entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AutoIntervalClusteringState")]
    public class AutoIntervalClusteringState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list is readonly and created at construction, so it is never null and always the
        /// same instance; callers add or remove entries in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.MotionBasedFeature> _motion_based_feature_collection = new global::System.Collections.Generic.List<Pb.Metadata.Annex.MotionBasedFeature>();
        /// <summary>
        /// Both stamps are nullable, so "never recorded" is distinct from a stored 0.
        /// </summary>
        private ulong? _when_auto_interval_clustering_was_performed_ms;
        private ulong? _when_any_interval_was_changed_ms;
        private global::ProtoBuf.IExtension extensionObject;
        public AutoIntervalClusteringState() { }

        public ulong when_auto_interval_clustering_was_performed_ms
        {
            // An absent stamp reads 0UL, the same as an explicit 0; use the Specified flag to tell
            // them apart.
            get => _when_auto_interval_clustering_was_performed_ms ?? default;
            set
            {
                _when_auto_interval_clustering_was_performed_ms = value;
                OnPropertyChanged("when_auto_interval_clustering_was_performed_ms");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool when_auto_interval_clustering_was_performed_msSpecified
        {
            get => _when_auto_interval_clustering_was_performed_ms != null;
            // Same presence toggle as elsewhere: true on an absent stamp stores 0UL, false on a
            // present one discards it.
            set { if (value == (_when_auto_interval_clustering_was_performed_ms == null)) _when_auto_interval_clustering_was_performed_ms = value ? this.when_auto_interval_clustering_was_performed_ms : (ulong?)null; }
        }
        private bool ShouldSerializewhen_auto_interval_clustering_was_performed_ms() => when_auto_interval_clustering_was_performed_msSpecified;
        private void Resetwhen_auto_interval_clustering_was_performed_ms() => when_auto_interval_clustering_was_performed_msSpecified = false;

        public ulong when_any_interval_was_changed_ms
        {
            // Independent of the other stamp; nothing here orders or compares the two values.
            get => _when_any_interval_was_changed_ms ?? default;
            set
            {
                _when_any_interval_was_changed_ms = value;
                OnPropertyChanged("when_any_interval_was_changed_ms");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool when_any_interval_was_changed_msSpecified
        {
            get => _when_any_interval_was_changed_ms != null;
            // Turning presence off and on again loses the previous stamp and leaves 0UL.
            set { if (value == (_when_any_interval_was_changed_ms == null)) _when_any_interval_was_changed_ms = value ? this.when_any_interval_was_changed_ms : (ulong?)null; }
        }
        private bool ShouldSerializewhen_any_interval_was_changed_ms() => when_any_interval_was_changed_msSpecified;
        private void Resetwhen_any_interval_was_changed_ms() => when_any_interval_was_changed_msSpecified = false;

        /// <summary>
        /// Get-only, with no setter, so adding, removing or clearing entries goes through List
        /// methods and raises no PropertyChanged.
        /// </summary>
        public global::System.Collections.Generic.List<Pb.Metadata.Annex.MotionBasedFeature> motion_based_feature_collection => _motion_based_feature_collection;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// One list entry: two optional float averages and an optional unsigned sample count, each with
    /// its own presence flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MotionBasedFeature")]
    public class MotionBasedFeature : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// These fields are nullable, so a stored 0f stays distinguishable from a value that was
        /// never set.
        /// </summary>
        private float? _average_number_of_motions;
        private float? _average_number_of_noisy_motions;
        private uint? _number_of_samples;
        private global::ProtoBuf.IExtension extensionObject;
        public MotionBasedFeature() { }

        public float average_number_of_motions
        {
            // An absent value reads 0f, which is indistinguishable from a stored 0f without
            // average_number_of_motionsSpecified.
            get => _average_number_of_motions ?? default;
            set
            {
                _average_number_of_motions = value;
                OnPropertyChanged("average_number_of_motions");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool average_number_of_motionsSpecified
        {
            get => _average_number_of_motions != null;
            // Setting true on an absent average stores 0f; setting false drops the value to null.
            set { if (value == (_average_number_of_motions == null)) _average_number_of_motions = value ? this.average_number_of_motions : (float?)null; }
        }
        private bool ShouldSerializeaverage_number_of_motions() => average_number_of_motionsSpecified;
        private void Resetaverage_number_of_motions() => average_number_of_motionsSpecified = false;

        public float average_number_of_noisy_motions
        {
            // Independent of average_number_of_motions; nothing here requires one to be set with,
            // or bounded by, the other.
            get => _average_number_of_noisy_motions ?? default;
            set
            {
                _average_number_of_noisy_motions = value;
                OnPropertyChanged("average_number_of_noisy_motions");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool average_number_of_noisy_motionsSpecified
        {
            get => _average_number_of_noisy_motions != null;
            set { if (value == (_average_number_of_noisy_motions == null)) _average_number_of_noisy_motions = value ? this.average_number_of_noisy_motions : (float?)null; }
        }
        private bool ShouldSerializeaverage_number_of_noisy_motions() => average_number_of_noisy_motionsSpecified;
        private void Resetaverage_number_of_noisy_motions() => average_number_of_noisy_motionsSpecified = false;

        /// <summary>
        /// Optional unsigned count that reads 0 while unset; the two averages are not recomputed
        /// when it changes.
        /// </summary>
        public uint number_of_samples
        {
            get => _number_of_samples ?? default;
            set
            {
                _number_of_samples = value;
                OnPropertyChanged("number_of_samples");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_samplesSpecified
        {
            get => _number_of_samples != null;
            // Presence toggle as elsewhere: true on an absent count stores 0, false on a present
            // count nulls it.
            set { if (value == (_number_of_samples == null)) _number_of_samples = value ? this.number_of_samples : (uint?)null; }
        }
        private bool ShouldSerializenumber_of_samples() => number_of_samplesSpecified;
        private void Resetnumber_of_samples() => number_of_samplesSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Holds only two lists, one of FunctionPerformance and one of VariablePerformance entries,
    /// with no scalar properties.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PerformanceStatistics")]
    public class PerformanceStatistics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Both lists are readonly and created at construction, so they are never null; callers
        /// fill them in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.FunctionPerformance> _function_performance_collection = new global::System.Collections.Generic.List<Pb.Metadata.Annex.FunctionPerformance>();
        private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.VariablePerformance> _variable_performance_collection = new global::System.Collections.Generic.List<Pb.Metadata.Annex.VariablePerformance>();
        private global::ProtoBuf.IExtension extensionObject;
        public PerformanceStatistics() { }

        /// <summary>
        /// Exposes the list instance itself, so changes made through it go straight into this
        /// message and raise no PropertyChanged.
        /// </summary>
        public global::System.Collections.Generic.List<Pb.Metadata.Annex.FunctionPerformance> function_performance_collection => _function_performance_collection;

        public global::System.Collections.Generic.List<Pb.Metadata.Annex.VariablePerformance> variable_performance_collection => _variable_performance_collection;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Holds a function name plus six optional ulong timing values, each with nullable presence
    /// tracking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FunctionPerformance")]
    public class FunctionPerformance : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// For the name, null marks absence, playing the same role as the nullable numeric fields.
        /// </summary>
        private string _function_name;
        private ulong? _running_average_in_microseconds;
        private ulong? _std_dev_in_microseconds;
        private ulong? _life_max_in_microseconds;
        private ulong? _life_min_in_microseconds;
        private ulong? _sample_max_in_microseconds;
        private ulong? _sample_min_in_microseconds;
        private global::ProtoBuf.IExtension extensionObject;
        public FunctionPerformance() { }

        public string function_name
        {
            // An absent name reads as an empty string, so the getter never returns null; an
            // explicitly stored "" still counts as present.
            get => _function_name ?? "";
            set
            {
                // Assigning null here clears presence and also raises the event, so function_name
                // = null acts like Resetfunction_name apart from that notification.
                _function_name = value;
                OnPropertyChanged("function_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool function_nameSpecified
        {
            get => _function_name != null;
            // Setting true on an absent name stores "" taken from the getter; setting false on a
            // present name sets it to null.
            set { if (value == (_function_name == null)) _function_name = value ? this.function_name : (string)null; }
        }
        private bool ShouldSerializefunction_name() => function_nameSpecified;
        private void Resetfunction_name() => function_nameSpecified = false;

        public ulong running_average_in_microseconds
        {
            // An absent average reads 0UL; the class only stores this value and does no averaging
            // itself.
            get => _running_average_in_microseconds ?? default;
            set
            {
                _running_average_in_microseconds = value;
                OnPropertyChanged("running_average_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool running_average_in_microsecondsSpecified
        {
            get => _running_average_in_microseconds != null;
            // Presence toggle: true on an absent value stores 0UL, false discards it.
            set { if (value == (_running_average_in_microseconds == null)) _running_average_in_microseconds = value ? this.running_average_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializerunning_average_in_microseconds() => running_average_in_microsecondsSpecified;
        private void Resetrunning_average_in_microseconds() => running_average_in_microsecondsSpecified = false;

        public ulong std_dev_in_microseconds
        {
            // Like the other timings, it reads 0 while unset and is never derived from the other
            // fields.
            get => _std_dev_in_microseconds ?? default;
            set
            {
                _std_dev_in_microseconds = value;
                OnPropertyChanged("std_dev_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool std_dev_in_microsecondsSpecified
        {
            get => _std_dev_in_microseconds != null;
            set { if (value == (_std_dev_in_microseconds == null)) _std_dev_in_microseconds = value ? this.std_dev_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializestd_dev_in_microseconds() => std_dev_in_microsecondsSpecified;
        private void Resetstd_dev_in_microseconds() => std_dev_in_microsecondsSpecified = false;

        public ulong life_max_in_microseconds
        {
            // The lifetime maximum and minimum are set independently; nothing here keeps the
            // minimum at or below the maximum.
            get => _life_max_in_microseconds ?? default;
            set
            {
                _life_max_in_microseconds = value;
                OnPropertyChanged("life_max_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool life_max_in_microsecondsSpecified
        {
            get => _life_max_in_microseconds != null;
            // Toggling presence off and back on replaces any stored maximum with 0UL.
            set { if (value == (_life_max_in_microseconds == null)) _life_max_in_microseconds = value ? this.life_max_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializelife_max_in_microseconds() => life_max_in_microsecondsSpecified;
        private void Resetlife_max_in_microseconds() => life_max_in_microsecondsSpecified = false;

        public ulong life_min_in_microseconds
        {
            // An absent minimum reads 0UL, so an unset minimum looks like a real zero unless
            // life_min_in_microsecondsSpecified is checked.
            get => _life_min_in_microseconds ?? default;
            set
            {
                _life_min_in_microseconds = value;
                OnPropertyChanged("life_min_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool life_min_in_microsecondsSpecified
        {
            get => _life_min_in_microseconds != null;
            set { if (value == (_life_min_in_microseconds == null)) _life_min_in_microseconds = value ? this.life_min_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializelife_min_in_microseconds() => life_min_in_microsecondsSpecified;
        private void Resetlife_min_in_microseconds() => life_min_in_microsecondsSpecified = false;

        public ulong sample_max_in_microseconds
        {
            // The sample maximum and minimum are separate from the lifetime pair; setting one pair
            // leaves the other pair untouched.
            get => _sample_max_in_microseconds ?? default;
            set
            {
                _sample_max_in_microseconds = value;
                OnPropertyChanged("sample_max_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sample_max_in_microsecondsSpecified
        {
            get => _sample_max_in_microseconds != null;
            set { if (value == (_sample_max_in_microseconds == null)) _sample_max_in_microseconds = value ? this.sample_max_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializesample_max_in_microseconds() => sample_max_in_microsecondsSpecified;
        private void Resetsample_max_in_microseconds() => sample_max_in_microsecondsSpecified = false;

        public ulong sample_min_in_microseconds
        {
            // Reads 0UL while unset; assigning any value, 0 included, marks it present.
            get => _sample_min_in_microseconds ?? default;
            set
            {
                _sample_min_in_microseconds = value;
                OnPropertyChanged("sample_min_in_microseconds");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sample_min_in_microsecondsSpecified
        {
            get => _sample_min_in_microseconds != null;
            // Same presence toggle as the other timings: true on an absent value stores 0UL, false
            // nulls it.
            set { if (value == (_sample_min_in_microseconds == null)) _sample_min_in_microseconds = value ? this.sample_min_in_microseconds : (ulong?)null; }
        }
        private bool ShouldSerializesample_min_in_microseconds() => sample_min_in_microsecondsSpecified;
        private void Resetsample_min_in_microseconds() => sample_min_in_microsecondsSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Reading the handler once keeps the null test and the invocation on the same delegate
            // instance.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Passes extensionObject by ref so the helper can store a newly created extension in this
        /// instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
