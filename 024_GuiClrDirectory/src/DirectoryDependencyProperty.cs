/*
 * Binds groups of directory attributes, such as a value with its limits, default, maximum length
 * or option list, to WPF dependency properties on one DependencyObject. Each subclass constructor
 * declares its attributes through AddAttribute_, giving each a dependency-property suffix.
 * Register then binds every declared attribute under the base property name plus its suffix and
 * subscribes to the proxy's EntryReceived event. Value attributes carry a Validate handler that
 * clamps, trims or snaps incoming values, and each attribute's DependencyValueChanged is re-raised
 * as ValueChanged. The expected order is construct, Register, then Dispose.
 */
using GuiClr.App;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace GuiClr.Directory
{        
    public abstract class DirectoryDependencyProperty
        : IDirectoryDependencyProperty, IDisposable
    {
        ///////////////////////////////////////////////////////////////////////
        
        public DirectoryDependencyProperty()
        {            
        }

        /////////////////////////////////////////////////////////////////////// 

        protected AttributeT AddAttribute_<AttributeT>(
            string name, string dependencyPropertySuffix,
            AttributeType type = AttributeType.Read)
            where AttributeT : IDirectoryAttribute, new()
        {
            // AddAttribute_ must run before Register, because Register walks m_attributes once and
            // an attribute added afterwards is never registered.
            AttributeT attribute = new AttributeT();

            // Hooking the attribute here lets any attribute's change surface through this object's
            // single ValueChanged event.
            attribute.DependencyValueChanged +=
                new BoolHandler(OnDependencyValueChanged_);

            // AttrTuple is a struct, so it is filled completely before Add stores a copy of it in
            // the list.
            AttrTuple attrTuple = new AttrTuple();
            attrTuple.Attribute = attribute;
            attrTuple.Type = type;
            attrTuple.Name = name;
            attrTuple.DependencyPropertySuffix = dependencyPropertySuffix;
            m_attributes.Add(attrTuple);

            return attribute;
        }

        ///////////////////////////////////////////////////////////////////////
        
        public bool NeedsCommit
        {
            // The property only has a setter, and any value set before Register is dropped because
            // m_iotaProxy is still null until then.
            set
            {
                if (m_iotaProxy != null)
                    m_iotaProxy.NeedsCommit = value;
            }
        }

        ///////////////////////////////////////////////////////////////////////

        void OnDependencyValueChanged_(bool value)
        {
            // The null check covers the case where no listener has subscribed to ValueChanged.
            if (ValueChanged != null)
                ValueChanged(value);
        }

        ///////////////////////////////////////////////////////////////////////
        
        public virtual void Register(
            IotaParameterProxy iotaProxy, string dependencyPropertyName,
            DependencyObject dependencyObject)
        {
            m_dependencyObject = dependencyObject;

            foreach (AttrTuple t in m_attributes)
            {
                // A null suffix is passed through as null, while an empty suffix maps to the base
                // name itself; for base "Speed", suffix "" gives "Speed" and "Max" gives
                // "SpeedMax".
                string dependencyPropertySuffix =
                    t.DependencyPropertySuffix == null ? null :
                    dependencyPropertyName + t.DependencyPropertySuffix;

                // Attributes are registered in the order they were added, so the value attribute
                // goes first in every subclass here.
                t.Attribute.Register(
                    t.Name, t.Type, iotaProxy, dependencyPropertySuffix,
                    dependencyObject);
            }

            // The proxy is stored only after all attributes are registered; from this point
            // NeedsCommit setters reach it.
            m_iotaProxy = iotaProxy;

            // Each entry received from the proxy invokes OnEntryReceived_, which subclasses
            // override to react to new limits.
            iotaProxy.EntryReceived += new VoidHandler(OnEntryReceived_);
        }

        public event BoolHandler ValueChanged;

        /// <summary>
        /// Hook with no base behaviour; overrides should call it first, as
        /// NumericEnumDependendencyProperty does.
        /// </summary>
        protected virtual void OnEntryReceived_()
        {
        }

        protected DependencyObject DependencyObject_
        {
            get { return m_dependencyObject; }
        }

        /////////////////////////////////////////////////////////////////////// 

        public void Dispose()
        {
            // Dispose releases each attribute and detaches this object's handler from it.
            foreach (AttrTuple t in m_attributes)
            {
                t.Attribute.Dispose();
                // Removing a freshly created delegate works because delegates compare equal when
                // their target and method match.
                t.Attribute.DependencyValueChanged -=
                    new BoolHandler(OnDependencyValueChanged_);
            }

            // Clearing the list makes a second Dispose call do nothing.
            m_attributes.Clear();
        }

        ///////////////////////////////////////////////////////////////////////

        private struct AttrTuple
        {
            /// <summary>
            /// Attribute instance returned to the subclass by AddAttribute_ and kept here for
            /// registration and disposal.
            /// </summary>
            public IDirectoryAttribute Attribute { get; set; }
            /// <summary>
            /// Attribute name from the k_attr constants, passed to the attribute's Register.
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// Appended to the dependency property name during Register; null is forwarded as null.
            /// </summary>
            public string DependencyPropertySuffix { get; set; }
            /// <summary>
            /// Read or ReadWrite access, as given to AddAttribute_.
            /// </summary>
            public AttributeType Type { get; set; }
        }

        ///////////////////////////////////////////////////////////////////////

        private IotaParameterProxy m_iotaProxy = null;
        /// <summary>
        /// Exposed to subclasses through DependencyObject_, and null until Register runs.
        /// </summary>
        private DependencyObject m_dependencyObject = null;

        /// <summary>
        /// Holds every attribute declared by the subclass constructor, in declaration order.
        /// </summary>
        private List<AttrTuple> m_attributes = new List<AttrTuple>();

        /// <summary>
        /// Attribute names shared by the subclasses when declaring attributes.
        /// </summary>
        protected const string k_attrMin = "min";
        protected const string k_attrMax = "max";
        protected const string k_attrDef = "def";
        protected const string k_attrMinSize = "minSize";
        protected const string k_attrMaxSize = "maxSize";
        protected const string k_attrMaxLen = "maxLen";
        protected const string k_attrVal = "val";
        protected const string k_attrOptions = "options";
    }

    ///////////////////////////////////////////////////////////////////////////

    public class StringDirectoryDependencyProperty
        : DirectoryDependencyProperty
    {
        public StringDirectoryDependencyProperty()
        {
            // The value is read-write and bound to the base property name; the length limit is
            // read-only and bound to Name plus "MaxLength".
            m_val = AddAttribute_<StringAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);

            m_maxLen = AddAttribute_<UInt32Attribute>(
                k_attrMaxLen, "MaxLength", AttributeType.Read);

            // Every value goes through OnValidate_, which trims it to the byte limit.
            m_val.Validate += new Func<string, string>(OnValidate_);
        }

        public IValueAttribute<string> ValAttribute
        {
            get { return m_val; }
        }

        ///////////////////////////////////////////////////////////////////////

        string OnValidate_(string value)
        {
            // When no maxLen has been received, the value passes through unchanged.
            if (!m_maxLen.HasValue)
                return value;

            // One UTF-16 char is removed from the end at a time until the UTF-8 byte count fits;
            // with maxLen 4, "héllo" (6 bytes) becomes "héll" (5) and then "hél" (4). A limit of 0
            // reduces any string to "", which has 0 bytes.
            for (uint maxLen = m_maxLen.Value; 
                 ms_utf8Encoding.GetByteCount(value) > maxLen;
                 value = value.Substring(0, value.Length - 1))
            {
            }

            return value;
        }

        ///////////////////////////////////////////////////////////////////////

        private static UTF8Encoding ms_utf8Encoding = new UTF8Encoding(false, false);

        /// <summary>
        /// Read-write value attribute, also exposed as ValAttribute.
        /// </summary>
        protected StringAttribute m_val;
        /// <summary>
        /// Byte limit for the UTF-8 form of the value, read by OnValidate_.
        /// </summary>
        protected UInt32Attribute m_maxLen;
    }

    ///////////////////////////////////////////////////////////////////////////

    public class NumericDirectoryDependencyProperty<AttributeT, ValueT>
        : DirectoryDependencyProperty
        where AttributeT : IValueAttribute<ValueT>, new()
        where ValueT : IComparable<ValueT>
    {
        public NumericDirectoryDependencyProperty()
        {
            // Four attributes are declared, bound to Name, NameMax, NameMin and NameDefault.
            m_val = AddAttribute_<AttributeT>(
                k_attrVal, "", AttributeType.ReadWrite);

            m_max = AddAttribute_<AttributeT>(
                k_attrMax, "Max", AttributeType.Read);

            m_min = AddAttribute_<AttributeT>(
                k_attrMin, "Min", AttributeType.Read);

            m_def = AddAttribute_<AttributeT>(
                k_attrDef, "Default", AttributeType.Read);

            // Validation clamps each incoming value to the received limits.
            m_val.Validate += new Func<ValueT, ValueT>(OnValidate_);
        }

        public IValueAttribute<ValueT> ValAttribute
        {
            get { return m_val; }
        }

        ///////////////////////////////////////////////////////////////////////

        virtual protected ValueT OnValidate_(ValueT value)
        {
            // The maximum is applied before the minimum, so with min 0 and max 10, 15 becomes 10
            // and -3 becomes 0. If min 20 exceeds max 10, 15 first becomes 10 and then 20, so the
            // minimum wins.
            if (m_max.HasValue && value.CompareTo(m_max.Value) > 0)
                value = m_max.Value;

            if (m_min.HasValue && value.CompareTo(m_min.Value) < 0)
                value = m_min.Value;

            return value;
        }

        ///////////////////////////////////////////////////////////////////////

        protected AttributeT m_val;
        /// <summary>
        /// Upper limit, read-only, used only when it has a value.
        /// </summary>
        protected AttributeT m_max;
        /// <summary>
        /// Lower limit, read-only, used only when it has a value.
        /// </summary>
        protected AttributeT m_min;
        /// <summary>
        /// Default value, read-only, bound but not used in validation.
        /// </summary>
        protected AttributeT m_def;
    }

    ///////////////////////////////////////////////////////////////////////////

    public class Int32DirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<Int32Attribute, int>
    {
    }

    ///////////////////////////////////////////////////////////////////////////

    public class UInt32DirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<UInt32Attribute, UInt32>
    {
    }

    ///////////////////////////////////////////////////////////////////////////

    public class Int64DirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<Int64Attribute, Int64>
    {
    }

    ////////////////////////////////////////////////////////////////////////////

    public class UInt64DirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<UInt64Attribute, UInt64>
    {
    }

    ///////////////////////////////////////////////////////////////////////////

    public class DoubleDirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<DoubleAttribute, double>
    {
    }

    ///////////////////////////////////////////////////////////////////////////

    public class FloatDirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<FloatAttribute, float>
    {
    }

    ///////////////////////////////////////////////////////////////////////////

    public class FloatDoubleDirectoryDependencyProperty
        : NumericDirectoryDependencyProperty<FloatDoubleAttribute, double>
    {
    }

    ///////////////////////////////////////////////////////////////////////

    public class BoolDirectoryDependencyProperty
        : DirectoryDependencyProperty
    {
        /// <summary>
        /// Only a read-write value attribute is declared, with no limits and no validation.
        /// </summary>
        public BoolDirectoryDependencyProperty()
        {
            m_val = AddAttribute_<BoolAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);
        }

        public IValueAttribute<bool> ValAttribute
        {
            get { return m_val; }
        }

        protected BoolAttribute m_val;
    }    

    ///////////////////////////////////////////////////////////////////////////

    public class DateTimeDirectoryDependencyProperty
        : DirectoryDependencyProperty
    {
        /// <summary>
        /// Only a read-write value attribute is declared, bound to the base name.
        /// </summary>
        public DateTimeDirectoryDependencyProperty()
        {
            m_val = AddAttribute_<DateTimeAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);
        }

        public IValueAttribute<DateTime> ValAttribute
        {
            get { return m_val; }
        }

        protected DateTimeAttribute m_val;        
    }

    ///////////////////////////////////////////////////////////////////////////

    public class TimeDirectoryDependencyProperty
        : DirectoryDependencyProperty
    {
        /// <summary>
        /// Same shape as the date-time property, but the value is held by a TimeAttribute.
        /// </summary>
        public TimeDirectoryDependencyProperty()
        {
            m_val = AddAttribute_<TimeAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);
        }

        public IValueAttribute<DateTime> ValAttribute
        {
            get { return m_val; }
        }

        protected TimeAttribute m_val;
    }

    ///////////////////////////////////////////////////////////////////////////

    public class StringEnumOptionsDependencyProperty
        : DirectoryDependencyProperty
    {
        /// <summary>
        /// Declares the value and an options list, but keeps no field for the options attribute.
        /// </summary>
        public StringEnumOptionsDependencyProperty()
        {
            m_val = AddAttribute_<StringAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);

            AddAttribute_<EnumOptionsStringArrayAttribute>(
                k_attrOptions, "Options", AttributeType.Read);
        }

        public IValueAttribute<string> ValAttribute
        {
            get { return m_val; }
        }

        protected StringAttribute m_val;
    }

    ///////////////////////////////////////////////////////////////////////////

    public class LocalizedStringEnumOptionsDependencyProperty
        : DirectoryDependencyProperty
    {
        /// <summary>
        /// The value is a LocalizedStringAttribute whose exposed value type is EnumOption, and the
        /// options attribute is bound to Name plus "Options".
        /// </summary>
        public LocalizedStringEnumOptionsDependencyProperty()
        {
            m_val = AddAttribute_<LocalizedStringAttribute>(
                k_attrVal, "", AttributeType.ReadWrite);

            m_options = AddAttribute_<EnumOptionsStringArrayAttribute>(
                k_attrOptions, "Options", AttributeType.Read);
        }

        public IValueAttribute<EnumOption> ValAttribute
        {
            get { return m_val; }
        }

        /// <summary>
        /// Gives callers access to the option list bound to Name plus "Options".
        /// </summary>
        public EnumOptionsStringArrayAttribute OptionsAttribute
        {
            get{ return m_options; }    
        }

        protected LocalizedStringAttribute m_val;
        protected EnumOptionsStringArrayAttribute m_options;
    }

    ///////////////////////////////////////////////////////////////////////////

    public abstract class NumericEnumDependendencyProperty<AttributeT, ValueT>
        : NumericDirectoryDependencyProperty<AttributeT, ValueT>
        where AttributeT : IValueAttribute<ValueT>, new()
        where ValueT : IComparable<ValueT>
    {
        /// <summary>
        /// Base registration runs first, so the attributes are bound before the extra options
        /// property is set up.
        /// </summary>
        public override void Register(
            IotaParameterProxy iotaProxy, string dependencyPropertyName,
            DependencyObject dependencyObject)
        {
            base.Register(iotaProxy, dependencyPropertyName, dependencyObject);

            // A dynamic IEnumerable property named Name plus "Options" is obtained for the owner's
            // type and receives the generated option list.
            m_optionsDependencyProperty = DynamicDependencyProperty.Get(
                dependencyPropertyName + "Options",
                typeof(System.Collections.IEnumerable),
                dependencyObject.GetType(), true);
        }

        protected override void OnEntryReceived_()
        {
            base.OnEntryReceived_();

            // Options are built only once both limits have arrived, because GetOptions_ needs the
            // whole range.
            if (m_min.HasValue && m_max.HasValue)
            {
                List<EnumOption> options = new List<EnumOption>();

                GetOptions_(m_min.Value, m_max.Value, options);

                // When the generated list matches the current one, the UI update and re-validation
                // are skipped.
                if (!m_options.SequenceEqual(options))
                {
                    m_options = options;

                    // The new list is pushed to the dependency object before the value is checked
                    // against it.
                    m_optionsDependencyProperty.SetCurrentValue(
                        DependencyObject_, options);

                    // The current value is re-validated, because it may no longer lie on any
                    // option in the new list.
                    if (m_val.HasValue)
                        m_val.SetCurrentValue(OnValidate_(m_val.Value), false);
                }
            }
        }

        /// <summary>
        /// The value is clamped to min and max first and then replaced by the best option.
        /// </summary>
        protected override ValueT OnValidate_(ValueT value)
        {
            value = base.OnValidate_(value);

            // With no options yet, such as before the first entry, only clamping applies.
            if (m_options.Count == 0)
                return value;

            // The first option is the starting candidate, and a later option replaces it only when
            // IsBetterMatch_ returns true, so ties are settled by the subclass.
            ValueT bestOptionValue = (ValueT)m_options[0].Value;

            for (int optionIdx = 1; optionIdx < m_options.Count; ++optionIdx)
            {
                if (IsBetterMatch_(
                    value, bestOptionValue, (ValueT)m_options[optionIdx].Value))
                {
                    bestOptionValue = (ValueT)m_options[optionIdx].Value;
                }
            }

            return bestOptionValue;
        }

        /////////////////////////////////////////////////////////////////////// 

        /// <param name="min"> Current min constraint value </param>
        /// <param name="max"> Current max constraint value </param>
        /// <param name="options"> Out-list to fill with options </param>
        protected abstract void GetOptions_(
            ValueT min, ValueT max, List<EnumOption> options);

        /// <param name="value"> Value </param>
        /// <param name="oldValue"> Current candidate with matching value </param>
        /// <param name="newValue"> New candidate with matching value </param>
        /// <returns> True if new candidate is better than old </returns>
        protected abstract bool IsBetterMatch_(ValueT value, ValueT oldValue, ValueT newValue);

        /// <summary>
        /// Set by Register and used in OnEntryReceived_, so entries arriving before Register would
        /// find it null.
        /// </summary>
        private DynamicDependencyProperty m_optionsDependencyProperty;

        /// <summary>
        /// Starts empty so that validation before any options arrive only clamps.
        /// </summary>
        private List<EnumOption> m_options = new List<EnumOption>();
    }    
}
