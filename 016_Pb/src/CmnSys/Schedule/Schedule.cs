/*
 * Declares protobuf-net message contracts for schedules. A Schedule carries a type, an id, a name
 * and a usage flag, plus two optional bodies: an empty ScheduleAlways or a ScheduleRecurrence
 * holding a list of Recurrence items. RecurrenceMonthly can nest a RecurrenceYearly.
 * SchedulesArray and UsedSchedulesVect wrap lists of schedules and of ids. Each optional scalar is
 * kept in a nullable backing field, so "never set" stays distinct from a zero value. A
 * Specified/ShouldSerialize/Reset trio per field exposes that state, and setters raise
 * PropertyChanged with the wire name.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Schedule
{
    /// <summary>
    /// Three optional unsigned fields numbered 1 to 3. The message is used on its own or nested
    /// inside RecurrenceMonthly at field number 1000.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecurrenceYearly")]
    public class RecurrenceYearly : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The null state of this backing field is the only record of whether the value was set.
        /// The public getter turns both null and 0 into 0, so callers must read
        /// years_between_recurrencesSpecified to tell them apart.
        /// </summary>
        private uint? _years_between_recurrences;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"years_between_recurrences", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint years_between_recurrences
        {
            get { return _years_between_recurrences ?? default(uint); }
            // Any assignment, including 0, marks the field present, so it will be serialized. It
            // then raises PropertyChanged.
            set { _years_between_recurrences = value; OnPropertyChanged("years_between_recurrences"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool years_between_recurrencesSpecified
        {
            get { return _years_between_recurrences != null; }
            // The setter acts only when the request changes the current state. Example: on a new
            // instance the field is null, so setting true makes value == (null == null) hold, and
            // the field takes the getter's result, 0; the field is now present and will be written
            // as 0. Setting false while the field holds 5 clears it to null, and the getter reads
            // 0 again. Asking for the state already held does nothing. No PropertyChanged is
            // raised on this path.
            set { if (value == (_years_between_recurrences == null)) _years_between_recurrences = value ? years_between_recurrences : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net looks for ShouldSerialize plus the member name by convention. Returning
        /// false leaves an unset field off the wire instead of writing a 0.
        /// </summary>
        private bool ShouldSerializeyears_between_recurrences() => years_between_recurrencesSpecified;
        /// <summary>
        /// This is the matching Reset convention hook. It routes through the Specified setter, so
        /// it only ever moves the field to absent.
        /// </summary>
        private void Resetyears_between_recurrences() => years_between_recurrencesSpecified = false;

        /// <summary>
        /// Neither month field checks its range. Any uint is stored and written unchanged, and
        /// start and end are not compared with each other.
        /// </summary>
        private uint? _month_of_year_start;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"month_of_year_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint month_of_year_start
        {
            get { return _month_of_year_start ?? default(uint); }
            set { _month_of_year_start = value; OnPropertyChanged("month_of_year_start"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool month_of_year_startSpecified
        {
            get { return _month_of_year_start != null; }
            set { if (value == (_month_of_year_start == null)) _month_of_year_start = value ? month_of_year_start : (uint?)null; }
        }
        private bool ShouldSerializemonth_of_year_start() => month_of_year_startSpecified;
        private void Resetmonth_of_year_start() => month_of_year_startSpecified = false;

        private uint? _month_of_year_end;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"month_of_year_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint month_of_year_end
        {
            get { return _month_of_year_end ?? default(uint); }
            set { _month_of_year_end = value; OnPropertyChanged("month_of_year_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool month_of_year_endSpecified
        {
            get { return _month_of_year_end != null; }
            // This uses the same toggle as the other Specified setters; turning it on for an unset
            // field stores 0.
            set { if (value == (_month_of_year_end == null)) _month_of_year_end = value ? month_of_year_end : (uint?)null; }
        }
        private bool ShouldSerializemonth_of_year_end() => month_of_year_endSpecified;
        private void Resetmonth_of_year_end() => month_of_year_endSpecified = false;
        /// <summary>
        /// Only the scalar setters above raise this event. The Specified setters and the Reset
        /// hooks change state without notifying.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is the explicit IExtensible implementation. protobuf-net stores fields with
        /// unrecognized numbers in extensionObject, which is created lazily only when
        /// createIfMissing is true. Those fields therefore survive a read-then-write round trip
        /// through this class.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds two sets of start/end fields: the byDay pair at numbers 3–4 and the four byWeek fields
    /// at 5–8. Nothing here checks that only the set matching monthlyType is filled, so a decoded
    /// message may carry both sets or neither.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecurrenceMonthly")]
    public class RecurrenceMonthly : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private MonthlyRecurrecnceType? _monthlyType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monthlyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MonthlyRecurrecnceType monthlyType
        {
            // An absent monthlyType reads as RECURRENCE_MONTHLY_BY_DAY. monthlyTypeSpecified is
            // the only way to tell this fallback apart from an explicit choice of that value.
            get { return _monthlyType ?? MonthlyRecurrecnceType.RECURRENCE_MONTHLY_BY_DAY; }
            set { _monthlyType = value; OnPropertyChanged("monthlyType"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool monthlyTypeSpecified
        {
            get { return _monthlyType != null; }
            // Example: on a new instance, setting monthlyTypeSpecified to true stores
            // RECURRENCE_MONTHLY_BY_DAY, because that is what the getter returns while the field
            // is null.
            set { if (value == (_monthlyType == null)) _monthlyType = value ? monthlyType : (MonthlyRecurrecnceType?)null; }
        }
        private bool ShouldSerializemonthlyType() => monthlyTypeSpecified;
        private void ResetmonthlyType() => monthlyTypeSpecified = false;

        private uint? _months_between_recurrences;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"months_between_recurrences", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint months_between_recurrences
        {
            get { return _months_between_recurrences ?? default(uint); }
            // No lower bound is applied, so 0 is accepted and written like any other interval.
            set { _months_between_recurrences = value; OnPropertyChanged("months_between_recurrences"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool months_between_recurrencesSpecified
        {
            get { return _months_between_recurrences != null; }
            set { if (value == (_months_between_recurrences == null)) _months_between_recurrences = value ? months_between_recurrences : (uint?)null; }
        }
        private bool ShouldSerializemonths_between_recurrences() => months_between_recurrencesSpecified;
        private void Resetmonths_between_recurrences() => months_between_recurrencesSpecified = false;

        private uint? _byDay_day_of_month_start;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"byDay_day_of_month_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byDay_day_of_month_start
        {
            // Like every uint field here, an unset day reads as 0. Check the Specified flag before
            // treating 0 as a real day number.
            get { return _byDay_day_of_month_start ?? default(uint); }
            set { _byDay_day_of_month_start = value; OnPropertyChanged("byDay_day_of_month_start"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byDay_day_of_month_startSpecified
        {
            get { return _byDay_day_of_month_start != null; }
            set { if (value == (_byDay_day_of_month_start == null)) _byDay_day_of_month_start = value ? byDay_day_of_month_start : (uint?)null; }
        }
        private bool ShouldSerializebyDay_day_of_month_start() => byDay_day_of_month_startSpecified;
        private void ResetbyDay_day_of_month_start() => byDay_day_of_month_startSpecified = false;

        private uint? _byDay_day_of_month_end;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"byDay_day_of_month_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byDay_day_of_month_end
        {
            get { return _byDay_day_of_month_end ?? default(uint); }
            set { _byDay_day_of_month_end = value; OnPropertyChanged("byDay_day_of_month_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byDay_day_of_month_endSpecified
        {
            get { return _byDay_day_of_month_end != null; }
            set { if (value == (_byDay_day_of_month_end == null)) _byDay_day_of_month_end = value ? byDay_day_of_month_end : (uint?)null; }
        }
        private bool ShouldSerializebyDay_day_of_month_end() => byDay_day_of_month_endSpecified;
        private void ResetbyDay_day_of_month_end() => byDay_day_of_month_endSpecified = false;

        /// <summary>
        /// The byWeek start and end each pair a day-of-week value with an instance value. All four
        /// are optional independently of each other.
        /// </summary>
        private uint? _byWeek_day_of_week_start;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"byWeek_day_of_week_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byWeek_day_of_week_start
        {
            get { return _byWeek_day_of_week_start ?? default(uint); }
            set { _byWeek_day_of_week_start = value; OnPropertyChanged("byWeek_day_of_week_start"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byWeek_day_of_week_startSpecified
        {
            get { return _byWeek_day_of_week_start != null; }
            set { if (value == (_byWeek_day_of_week_start == null)) _byWeek_day_of_week_start = value ? byWeek_day_of_week_start : (uint?)null; }
        }
        private bool ShouldSerializebyWeek_day_of_week_start() => byWeek_day_of_week_startSpecified;
        private void ResetbyWeek_day_of_week_start() => byWeek_day_of_week_startSpecified = false;

        private uint? _byWeek_day_instance_start;
        /// <summary>
        /// This uses TwosComplement like the other uint members, which is the plain protobuf varint
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"byWeek_day_instance_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byWeek_day_instance_start
        {
            get { return _byWeek_day_instance_start ?? default(uint); }
            set { _byWeek_day_instance_start = value; OnPropertyChanged("byWeek_day_instance_start"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byWeek_day_instance_startSpecified
        {
            get { return _byWeek_day_instance_start != null; }
            set { if (value == (_byWeek_day_instance_start == null)) _byWeek_day_instance_start = value ? byWeek_day_instance_start : (uint?)null; }
        }
        private bool ShouldSerializebyWeek_day_instance_start() => byWeek_day_instance_startSpecified;
        private void ResetbyWeek_day_instance_start() => byWeek_day_instance_startSpecified = false;

        private uint? _byWeek_day_of_week_end;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"byWeek_day_of_week_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byWeek_day_of_week_end
        {
            get { return _byWeek_day_of_week_end ?? default(uint); }
            set { _byWeek_day_of_week_end = value; OnPropertyChanged("byWeek_day_of_week_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byWeek_day_of_week_endSpecified
        {
            get { return _byWeek_day_of_week_end != null; }
            set { if (value == (_byWeek_day_of_week_end == null)) _byWeek_day_of_week_end = value ? byWeek_day_of_week_end : (uint?)null; }
        }
        private bool ShouldSerializebyWeek_day_of_week_end() => byWeek_day_of_week_endSpecified;
        private void ResetbyWeek_day_of_week_end() => byWeek_day_of_week_endSpecified = false;

        private uint? _byWeek_day_instance_end;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"byWeek_day_instance_end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint byWeek_day_instance_end
        {
            get { return _byWeek_day_instance_end ?? default(uint); }
            // The setter always raises PropertyChanged, even when the value is unchanged.
            set { _byWeek_day_instance_end = value; OnPropertyChanged("byWeek_day_instance_end"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool byWeek_day_instance_endSpecified
        {
            get { return _byWeek_day_instance_end != null; }
            set { if (value == (_byWeek_day_instance_end == null)) _byWeek_day_instance_end = value ? byWeek_day_instance_end : (uint?)null; }
        }
        private bool ShouldSerializebyWeek_day_instance_end() => byWeek_day_instance_endSpecified;
        private void ResetbyWeek_day_instance_end() => byWeek_day_instance_endSpecified = false;

        /// <summary>
        /// This reference-typed member has no Specified companion. Null means absent, and
        /// DefaultValue(null) marks null as the default, so nothing is written for it.
        /// </summary>
        private RecurrenceYearly _recurrence_yearly;
        [global::ProtoBuf.ProtoMember(1000, IsRequired = false, Name=@"recurrence_yearly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RecurrenceYearly recurrence_yearly
        {
            get { return _recurrence_yearly; }
            // Assigning the object does not subscribe to its PropertyChanged. Edits made inside
            // the nested RecurrenceYearly raise no event on this RecurrenceMonthly.
            set { _recurrence_yearly = value; OnPropertyChanged("recurrence_yearly"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields of its own. On the wire an instance carries only the unknown fields held
    /// in its extension object, so what a Schedule can express with it is whether schedule_always
    /// is set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduleAlways")]
    public class ScheduleAlways : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing in this class calls OnPropertyChanged, so the event stays silent unless a
        /// subclass raises it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduleRecurrence")]
    public class ScheduleRecurrence : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The list is created with the object and is readonly, so it is never null. protobuf-net
        /// fills it by adding to this instance. Deserializing or merging into an object that
        /// already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Recurrence> _recurrences = new global::System.Collections.Generic.List<Recurrence>();
        /// <summary>
        /// This is a repeated field. Each Recurrence is written as a nested message, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"recurrences", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Recurrence> recurrences
        {
            // Callers change the contents through this reference. Adding or removing items raises
            // no PropertyChanged.
            get { return _recurrences; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Header fields are numbered 1 to 4, and the two alternative bodies are at 100 and 101.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Schedule")]
    public class Schedule : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private ScheduleRecurrenceType? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ScheduleRecurrenceType type
        {
            // An absent type reads as SCHEDULE_UNKNOWN. typeSpecified tells that fallback apart
            // from an explicitly sent value.
            get { return _type ?? ScheduleRecurrenceType.SCHEDULE_UNKNOWN; }
            set { _type = value; OnPropertyChanged("type"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? type : (ScheduleRecurrenceType?)null; }
        }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// The id is a nested message reference. Null means absent and nothing is written for it.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("id"); }
        }

        private string _name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // The getter never returns null. An unset name reads as the fallback, and
            // nameSpecified shows whether a name was actually supplied.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Turning this on for an unset name stores the getter's non-null fallback, so the name
            // becomes present and is serialized. Turning it off resets the field to null.
            set { if (value == (_name == null)) _name = value ? name : null; }
        }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private bool? _is_used;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_used", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_used
        {
            // An unset flag reads as false, the same as an explicit false. Use is_usedSpecified
            // when the difference matters.
            get { return _is_used ?? default(bool); }
            set { _is_used = value; OnPropertyChanged("is_used"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_usedSpecified
        {
            get { return _is_used != null; }
            set { if (value == (_is_used == null)) _is_used = value ? is_used : (bool?)null; }
        }
        private bool ShouldSerializeis_used() => is_usedSpecified;
        private void Resetis_used() => is_usedSpecified = false;

        /// <summary>
        /// schedule_always and schedule_recurrence are separate optional members. Both may be set,
        /// or both null, at the same time, and neither is checked against type here.
        /// </summary>
        private ScheduleAlways _schedule_always;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"schedule_always", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ScheduleAlways schedule_always
        {
            get { return _schedule_always; }
            set { _schedule_always = value; OnPropertyChanged("schedule_always"); }
        }

        private ScheduleRecurrence _schedule_recurrence;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"schedule_recurrence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ScheduleRecurrence schedule_recurrence
        {
            get { return _schedule_recurrence; }
            // Replacing the body raises PropertyChanged for this property only. Changes inside the
            // ScheduleRecurrence's list are not reported here.
            set { _schedule_recurrence = value; OnPropertyChanged("schedule_recurrence"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SchedulesArray")]
    public class SchedulesArray : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Like recurrences, this list is readonly, never null and filled in place. Reading a
        /// second message into the same instance appends its schedules.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Schedule> _schedulesArray = new global::System.Collections.Generic.List<Schedule>();
        [global::ProtoBuf.ProtoMember(1, Name=@"schedulesArray", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Schedule> schedulesArray
        {
            get { return _schedulesArray; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing in this class calls OnPropertyChanged, so list edits go unreported.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsedSchedulesVect")]
    public class UsedSchedulesVect : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds ids in the order they were read or added. The list keeps duplicates, and nothing
        /// here checks the ids against any SchedulesArray.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid> _used_schedules_vect = new global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid>();
        [global::ProtoBuf.ProtoMember(1, Name=@"used_schedules_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Legacy.Eagle.Uuid> used_schedules_vect
        {
            // The only way to change the contents is to mutate this returned list.
            get { return _used_schedules_vect; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
