/*
 * Holds one target's tracking diagnostics as a protobuf-net message in which every field is
 * optional. Each scalar lives in a nullable backing field where null means absent. Its typed
 * property reads that as zero or false, and assigning to it stores the value and raises
 * PropertyChanged. A paired Specified property reports or clears presence, and the private
 * ShouldSerialize and Reset methods route through it. The three Box members are plain references
 * where null marks absence, and fields this contract does not declare are kept in an extension
 * object.
 */
namespace Pb.Metadata.Annex
{
    /// <summary>
    /// The field numbers 1 to 27 on the properties below, not the member names or their order in
    /// the class, fix the wire layout, so changing a number makes previously written data decode
    /// into a different member.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtraTargetDiagnostics")]
    public class ExtraTargetDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null in any of these nullable fields means never set or cleared, which differs from a
        /// stored zero or false. Every public getter folds null to the type default, so only the
        /// Specified properties expose that difference.
        /// </summary>
        private ulong? _target_id;
        private bool? _is_large_target_inside_region_this_frame;
        private ulong? _miss_detection_time;
        private ulong? _sleep_time;
        private ulong? _drift_time;
        private uint? _num_frames_invisible;
        private uint? _cnn_confirmations;
        private uint? _detection_count;
        private bool? _is_drifting;
        /// <summary>
        /// Box members have no Specified companion; a null reference is both their default and
        /// their absent state.
        /// </summary>
        private Box _averaged_box;
        private Box _smoothed_box;
        private uint? _best_matched_detection_index;
        private bool? _should_be_auto_tracked_this_frame;
        private bool? _is_matched_to_poor_detection_this_frame;
        private bool? _is_zombie;
        private uint? _number_of_times_in_zombie_so_far;
        /// <summary>
        /// Nullable float: an absent value and a stored 0.0f both read back as 0.0f through the
        /// public getter.
        /// </summary>
        private float? _tracking_confidence;
        private bool? _is_moving;
        private bool? _is_stopped;
        private bool? _has_been_stopped_for_long_time;
        private bool? _is_solid_target;
        private bool? _is_miss_detection_time_ok;
        private bool? _is_drift_time_ok;
        private bool? _is_target_sleep_too_long;
        private Box _detection_box;
        private bool? _is_reported;
        private uint? _trackability_score;

        /// <summary>
        /// Kept out of XML output and hidden from property grids, since the flag only mirrors
        /// whether the backing field is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool target_idSpecified
        {
            get => _target_id != null;
            // Acts only when the request changes presence. Field null and value true: true != true
            // is false, so it goes on and stores target_id, which reads as 0, leaving the field
            // present with 0. Field holding 5 and value true: true != false returns early and
            // keeps 5. Field holding 5 and value false: the field is cleared to null. No
            // PropertyChanged event is raised here.
            set
            {
                if (value != (_target_id == null)) return;
                _target_id = value ? target_id : (ulong?)null;
            }
        }

        /// <summary>
        /// Found by name through the ShouldSerialize pattern, so whether field 1 is written follows
        /// the nullness of the backing field rather than its numeric value.
        /// </summary>
        private bool ShouldSerializetarget_id() => target_idSpecified;

        /// <summary>
        /// Clears presence by going through the Specified setter, which leaves the backing field
        /// null and raises no event.
        /// </summary>
        private void Resettarget_id() => target_idSpecified = false;

        /// <summary>
        /// TwosComplement writes the ulong as a plain varint: values below 128 take one byte, and
        /// the largest values take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong target_id
        {
            // Reads 0 when absent, so a caller that must tell a real 0 from unset checks
            // target_idSpecified first.
            get => _target_id ?? default;

            set
            {
                // Any assignment, including 0 or the value already stored, makes the field present
                // and raises the event; the setter makes no equality check.
                _target_id = value;
                OnPropertyChanged("target_id");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_large_target_inside_region_this_frameSpecified
        {
            get => _is_large_target_inside_region_this_frame != null;
            set
            {
                // Setting Specified to true on an absent flag stores false as a present value
                // rather than leaving the field null.
                if (value != (_is_large_target_inside_region_this_frame == null)) return;
                _is_large_target_inside_region_this_frame = value ? is_large_target_inside_region_this_frame : (bool?)null;
            }
        }

        private bool ShouldSerializeis_large_target_inside_region_this_frame() => is_large_target_inside_region_this_frameSpecified;

        private void Resetis_large_target_inside_region_this_frame() => is_large_target_inside_region_this_frameSpecified = false;

        /// <summary>
        /// Bool fields use the default format, a varint carrying 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_large_target_inside_region_this_frame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_large_target_inside_region_this_frame
        {
            // An absent flag and a stored false look the same here;
            // is_large_target_inside_region_this_frameSpecified tells them apart.
            get => _is_large_target_inside_region_this_frame ?? default;

            set
            {
                _is_large_target_inside_region_this_frame = value;
                OnPropertyChanged("is_large_target_inside_region_this_frame");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool miss_detection_timeSpecified
        {
            get => _miss_detection_time != null;
            set
            {
                if (value != (_miss_detection_time == null)) return;
                // When presence is switched on, the getter's fallback of 0 is what gets stored.
                _miss_detection_time = value ? miss_detection_time : (ulong?)null;
            }
        }

        private bool ShouldSerializemiss_detection_time() => miss_detection_timeSpecified;

        private void Resetmiss_detection_time() => miss_detection_timeSpecified = false;

        /// <summary>
        /// Same unsigned 64-bit varint encoding as field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"miss_detection_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong miss_detection_time
        {
            // Returns 0 both when no time was recorded and when 0 was recorded.
            get => _miss_detection_time ?? default;

            set
            {
                _miss_detection_time = value;
                OnPropertyChanged("miss_detection_time");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sleep_timeSpecified
        {
            get => _sleep_time != null;
            set
            {
                // Clearing with false sets the field back to null, so the next read returns 0 and
                // the field stops counting as present.
                if (value != (_sleep_time == null)) return;
                _sleep_time = value ? sleep_time : (ulong?)null;
            }
        }

        private bool ShouldSerializesleep_time() => sleep_timeSpecified;

        private void Resetsleep_time() => sleep_timeSpecified = false;

        /// <summary>
        /// Field 4, unsigned 64-bit varint, with the same optional presence handling as the other
        /// time fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sleep_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong sleep_time
        {
            get => _sleep_time ?? default;

            set
            {
                _sleep_time = value;
                OnPropertyChanged("sleep_time");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool drift_timeSpecified
        {
            get => _drift_time != null;
            set
            {
                // Setting this to true on an absent field stores 0; setting it to true again keeps
                // whatever value is already there.
                if (value != (_drift_time == null)) return;
                _drift_time = value ? drift_time : (ulong?)null;
            }
        }

        private bool ShouldSerializedrift_time() => drift_timeSpecified;

        private void Resetdrift_time() => drift_timeSpecified = false;

        /// <summary>
        /// Field 5, encoded like fields 3 and 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"drift_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong drift_time
        {
            get => _drift_time ?? default;

            set
            {
                _drift_time = value;
                OnPropertyChanged("drift_time");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool num_frames_invisibleSpecified
        {
            get => _num_frames_invisible != null;
            set
            {
                if (value != (_num_frames_invisible == null)) return;
                _num_frames_invisible = value ? num_frames_invisible : (uint?)null;
            }
        }

        private bool ShouldSerializenum_frames_invisible() => num_frames_invisibleSpecified;

        private void Resetnum_frames_invisible() => num_frames_invisibleSpecified = false;

        /// <summary>
        /// For a uint, TwosComplement is also a plain varint, taking one to five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"num_frames_invisible", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint num_frames_invisible
        {
            // An absent counter reads as 0, the same as a counter that was set to zero.
            get => _num_frames_invisible ?? default;

            set
            {
                _num_frames_invisible = value;
                OnPropertyChanged("num_frames_invisible");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cnn_confirmationsSpecified
        {
            get => _cnn_confirmations != null;
            set
            {
                // Switching presence off discards the stored count, and switching it back on later
                // restores 0 rather than the old count.
                if (value != (_cnn_confirmations == null)) return;
                _cnn_confirmations = value ? cnn_confirmations : (uint?)null;
            }
        }

        private bool ShouldSerializecnn_confirmations() => cnn_confirmationsSpecified;

        private void Resetcnn_confirmations() => cnn_confirmationsSpecified = false;

        /// <summary>
        /// Field 7, unsigned 32-bit varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cnn_confirmations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint cnn_confirmations
        {
            get => _cnn_confirmations ?? default;

            set
            {
                _cnn_confirmations = value;
                OnPropertyChanged("cnn_confirmations");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detection_countSpecified
        {
            get => _detection_count != null;
            set
            {
                if (value != (_detection_count == null)) return;
                // Presence changes made here bypass OnPropertyChanged, so listeners are not told
                // when the count is cleared.
                _detection_count = value ? detection_count : (uint?)null;
            }
        }

        private bool ShouldSerializedetection_count() => detection_countSpecified;

        private void Resetdetection_count() => detection_countSpecified = false;

        /// <summary>
        /// Field 8, unsigned 32-bit varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"detection_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint detection_count
        {
            get => _detection_count ?? default;

            set
            {
                _detection_count = value;
                OnPropertyChanged("detection_count");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_driftingSpecified
        {
            get => _is_drifting != null;
            set
            {
                if (value != (_is_drifting == null)) return;
                // Turning presence on stores false, the getter's fallback.
                _is_drifting = value ? is_drifting : (bool?)null;
            }
        }

        private bool ShouldSerializeis_drifting() => is_driftingSpecified;

        private void Resetis_drifting() => is_driftingSpecified = false;

        /// <summary>
        /// Field 9, a bool written as a 0 or 1 varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"is_drifting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_drifting
        {
            get => _is_drifting ?? default;

            set
            {
                _is_drifting = value;
                OnPropertyChanged("is_drifting");
            }
        }

        /// <summary>
        /// Written as a nested, length-delimited message; because there is no Specified pair,
        /// assigning null is how this field is cleared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"averaged_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Box averaged_box
        {
            get => _averaged_box;

            set
            {
                // Null is accepted and stored as given, and the event is raised whether or not the
                // reference changed.
                _averaged_box = value;
                OnPropertyChanged("averaged_box");
            }
        }

        /// <summary>
        /// Field 11 follows the same nested-message and null-means-absent rules as averaged_box.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"smoothed_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Box smoothed_box
        {
            get => _smoothed_box;

            set
            {
                _smoothed_box = value;
                OnPropertyChanged("smoothed_box");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool best_matched_detection_indexSpecified
        {
            get => _best_matched_detection_index != null;
            set
            {
                if (value != (_best_matched_detection_index == null)) return;
                // Enabling presence stores index 0, which reads the same as a real match at index
                // 0.
                _best_matched_detection_index = value ? best_matched_detection_index : (uint?)null;
            }
        }

        private bool ShouldSerializebest_matched_detection_index() => best_matched_detection_indexSpecified;

        private void Resetbest_matched_detection_index() => best_matched_detection_indexSpecified = false;

        /// <summary>
        /// Field 12. An absent index and index 0 both read as 0, so
        /// best_matched_detection_indexSpecified is the only way to tell them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"best_matched_detection_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint best_matched_detection_index
        {
            get => _best_matched_detection_index ?? default;

            set
            {
                _best_matched_detection_index = value;
                OnPropertyChanged("best_matched_detection_index");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool should_be_auto_tracked_this_frameSpecified
        {
            get => _should_be_auto_tracked_this_frame != null;
            set
            {
                // Acts only when presence actually changes; turning it on stores false.
                if (value != (_should_be_auto_tracked_this_frame == null)) return;
                _should_be_auto_tracked_this_frame = value ? should_be_auto_tracked_this_frame : (bool?)null;
            }
        }

        private bool ShouldSerializeshould_be_auto_tracked_this_frame() => should_be_auto_tracked_this_frameSpecified;

        private void Resetshould_be_auto_tracked_this_frame() => should_be_auto_tracked_this_frameSpecified = false;

        /// <summary>
        /// Field 13, a bool varint with separately tracked presence.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"should_be_auto_tracked_this_frame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool should_be_auto_tracked_this_frame
        {
            get => _should_be_auto_tracked_this_frame ?? default;

            set
            {
                _should_be_auto_tracked_this_frame = value;
                OnPropertyChanged("should_be_auto_tracked_this_frame");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_matched_to_poor_detection_this_frameSpecified
        {
            get => _is_matched_to_poor_detection_this_frame != null;
            set
            {
                if (value != (_is_matched_to_poor_detection_this_frame == null)) return;
                // Clearing resets the flag to null, so the getter returns false and the field no
                // longer counts as present.
                _is_matched_to_poor_detection_this_frame = value ? is_matched_to_poor_detection_this_frame : (bool?)null;
            }
        }

        private bool ShouldSerializeis_matched_to_poor_detection_this_frame() => is_matched_to_poor_detection_this_frameSpecified;

        private void Resetis_matched_to_poor_detection_this_frame() => is_matched_to_poor_detection_this_frameSpecified = false;

        /// <summary>
        /// Field 14, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"is_matched_to_poor_detection_this_frame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_matched_to_poor_detection_this_frame
        {
            get => _is_matched_to_poor_detection_this_frame ?? default;

            set
            {
                _is_matched_to_poor_detection_this_frame = value;
                OnPropertyChanged("is_matched_to_poor_detection_this_frame");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_zombieSpecified
        {
            get => _is_zombie != null;
            set
            {
                if (value != (_is_zombie == null)) return;
                // Enabling presence on an absent flag records false.
                _is_zombie = value ? is_zombie : (bool?)null;
            }
        }

        private bool ShouldSerializeis_zombie() => is_zombieSpecified;

        private void Resetis_zombie() => is_zombieSpecified = false;

        /// <summary>
        /// Field 15, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"is_zombie", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_zombie
        {
            get => _is_zombie ?? default;

            set
            {
                _is_zombie = value;
                OnPropertyChanged("is_zombie");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool number_of_times_in_zombie_so_farSpecified
        {
            get => _number_of_times_in_zombie_so_far != null;
            set
            {
                if (value != (_number_of_times_in_zombie_so_far == null)) return;
                // Enabling presence on an absent counter records 0.
                _number_of_times_in_zombie_so_far = value ? number_of_times_in_zombie_so_far : (uint?)null;
            }
        }

        private bool ShouldSerializenumber_of_times_in_zombie_so_far() => number_of_times_in_zombie_so_farSpecified;

        private void Resetnumber_of_times_in_zombie_so_far() => number_of_times_in_zombie_so_farSpecified = false;

        /// <summary>
        /// Field 16, an unsigned 32-bit varint; the getter returns 0 when the counter is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"number_of_times_in_zombie_so_far", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint number_of_times_in_zombie_so_far
        {
            get => _number_of_times_in_zombie_so_far ?? default;

            set
            {
                _number_of_times_in_zombie_so_far = value;
                OnPropertyChanged("number_of_times_in_zombie_so_far");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tracking_confidenceSpecified
        {
            get => _tracking_confidence != null;
            set
            {
                if (value != (_tracking_confidence == null)) return;
                // Enabling presence stores 0.0f, the getter's fallback, as the confidence value.
                _tracking_confidence = value ? tracking_confidence : (float?)null;
            }
        }

        private bool ShouldSerializetracking_confidence() => tracking_confidenceSpecified;

        private void Resettracking_confidence() => tracking_confidenceSpecified = false;

        /// <summary>
        /// FixedSize writes the float as four little-endian bytes with the 32-bit wire type instead
        /// of a varint, so every value costs the same space.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"tracking_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float tracking_confidence
        {
            get => _tracking_confidence ?? default;

            set
            {
                // The setter does no range check, so any float, NaN included, is stored as given.
                _tracking_confidence = value;
                OnPropertyChanged("tracking_confidence");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_movingSpecified
        {
            get => _is_moving != null;
            set
            {
                if (value != (_is_moving == null)) return;
                // Enabling presence stores false.
                _is_moving = value ? is_moving : (bool?)null;
            }
        }

        private bool ShouldSerializeis_moving() => is_movingSpecified;

        private void Resetis_moving() => is_movingSpecified = false;

        /// <summary>
        /// Field 18, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"is_moving", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_moving
        {
            get => _is_moving ?? default;

            set
            {
                _is_moving = value;
                OnPropertyChanged("is_moving");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_stoppedSpecified
        {
            get => _is_stopped != null;
            set
            {
                if (value != (_is_stopped == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_stopped = value ? is_stopped : (bool?)null;
            }
        }

        private bool ShouldSerializeis_stopped() => is_stoppedSpecified;

        private void Resetis_stopped() => is_stoppedSpecified = false;

        /// <summary>
        /// Field 19, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"is_stopped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_stopped
        {
            get => _is_stopped ?? default;

            set
            {
                _is_stopped = value;
                OnPropertyChanged("is_stopped");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool has_been_stopped_for_long_timeSpecified
        {
            get => _has_been_stopped_for_long_time != null;
            set
            {
                if (value != (_has_been_stopped_for_long_time == null)) return;
                // Enabling presence on an absent flag stores false.
                _has_been_stopped_for_long_time = value ? has_been_stopped_for_long_time : (bool?)null;
            }
        }

        private bool ShouldSerializehas_been_stopped_for_long_time() => has_been_stopped_for_long_timeSpecified;

        private void Resethas_been_stopped_for_long_time() => has_been_stopped_for_long_timeSpecified = false;

        /// <summary>
        /// Field 20, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"has_been_stopped_for_long_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool has_been_stopped_for_long_time
        {
            get => _has_been_stopped_for_long_time ?? default;

            set
            {
                _has_been_stopped_for_long_time = value;
                OnPropertyChanged("has_been_stopped_for_long_time");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_solid_targetSpecified
        {
            get => _is_solid_target != null;
            set
            {
                if (value != (_is_solid_target == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_solid_target = value ? is_solid_target : (bool?)null;
            }
        }

        private bool ShouldSerializeis_solid_target() => is_solid_targetSpecified;

        private void Resetis_solid_target() => is_solid_targetSpecified = false;

        /// <summary>
        /// Field 21, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"is_solid_target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_solid_target
        {
            get => _is_solid_target ?? default;

            set
            {
                _is_solid_target = value;
                OnPropertyChanged("is_solid_target");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_miss_detection_time_okSpecified
        {
            get => _is_miss_detection_time_ok != null;
            set
            {
                if (value != (_is_miss_detection_time_ok == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_miss_detection_time_ok = value ? is_miss_detection_time_ok : (bool?)null;
            }
        }

        private bool ShouldSerializeis_miss_detection_time_ok() => is_miss_detection_time_okSpecified;

        private void Resetis_miss_detection_time_ok() => is_miss_detection_time_okSpecified = false;

        /// <summary>
        /// Field 22, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"is_miss_detection_time_ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_miss_detection_time_ok
        {
            get => _is_miss_detection_time_ok ?? default;

            set
            {
                _is_miss_detection_time_ok = value;
                OnPropertyChanged("is_miss_detection_time_ok");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_drift_time_okSpecified
        {
            get => _is_drift_time_ok != null;
            set
            {
                if (value != (_is_drift_time_ok == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_drift_time_ok = value ? is_drift_time_ok : (bool?)null;
            }
        }

        private bool ShouldSerializeis_drift_time_ok() => is_drift_time_okSpecified;

        private void Resetis_drift_time_ok() => is_drift_time_okSpecified = false;

        /// <summary>
        /// Field 23, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"is_drift_time_ok", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_drift_time_ok
        {
            get => _is_drift_time_ok ?? default;

            set
            {
                _is_drift_time_ok = value;
                OnPropertyChanged("is_drift_time_ok");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_target_sleep_too_longSpecified
        {
            get => _is_target_sleep_too_long != null;
            set
            {
                if (value != (_is_target_sleep_too_long == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_target_sleep_too_long = value ? is_target_sleep_too_long : (bool?)null;
            }
        }

        private bool ShouldSerializeis_target_sleep_too_long() => is_target_sleep_too_longSpecified;

        private void Resetis_target_sleep_too_long() => is_target_sleep_too_longSpecified = false;

        /// <summary>
        /// Field 24, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"is_target_sleep_too_long", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_target_sleep_too_long
        {
            get => _is_target_sleep_too_long ?? default;

            set
            {
                _is_target_sleep_too_long = value;
                OnPropertyChanged("is_target_sleep_too_long");
            }
        }

        /// <summary>
        /// Field 25, a nested message with the same null-means-absent handling as averaged_box and
        /// smoothed_box.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"detection_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Box detection_box
        {
            get => _detection_box;

            set
            {
                // Assigning null clears the field and still raises PropertyChanged.
                _detection_box = value;
                OnPropertyChanged("detection_box");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_reportedSpecified
        {
            get => _is_reported != null;
            set
            {
                if (value != (_is_reported == null)) return;
                // Enabling presence on an absent flag stores false.
                _is_reported = value ? is_reported : (bool?)null;
            }
        }

        private bool ShouldSerializeis_reported() => is_reportedSpecified;

        private void Resetis_reported() => is_reportedSpecified = false;

        /// <summary>
        /// Field 26, a bool varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"is_reported", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool is_reported
        {
            get => _is_reported ?? default;

            set
            {
                _is_reported = value;
                OnPropertyChanged("is_reported");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool trackability_scoreSpecified
        {
            get => _trackability_score != null;
            set
            {
                if (value != (_trackability_score == null)) return;
                // Enabling presence on an absent score stores 0.
                _trackability_score = value ? trackability_score : (uint?)null;
            }
        }

        private bool ShouldSerializetrackability_score() => trackability_scoreSpecified;

        private void Resettrackability_score() => trackability_scoreSpecified = false;

        /// <summary>
        /// Field 27 is the highest number in this contract. Any field with another number that is
        /// met while reading is kept in extensionObject instead of being dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"trackability_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint trackability_score
        {
            // Returns 0 when the score is absent, which is the same as a stored score of zero.
            get => _trackability_score ?? default;

            set
            {
                _trackability_score = value;
                OnPropertyChanged("trackability_score");
            }
        }
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls to keep fields this contract does
        /// not declare, so they survive a read and write round trip. When createIfMissing is true
        /// the store is created on first use; when it is false, the current store is returned as it
        /// is.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Raised by every value setter, the Box setters included. The Specified setters and the
        /// Reset methods never raise it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can intercept notifications. The null-conditional call makes it do
        /// nothing when there are no subscribers, and handlers run synchronously inside the setter
        /// that triggered them.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Starts as null and is filled lazily through GetExtensionObject; it is passed by ref so
        /// that the created store is written back into this field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }
}
