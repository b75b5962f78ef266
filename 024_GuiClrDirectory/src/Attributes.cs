using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using GuiClr.App;
using GuiClr.Iotas;
using GuiClr.Utils;

using EagleClr;
using DateTimeOps = EagleClr.DateTimeOps;

namespace GuiClr.Directory
{
   #region [rgn] Ordinary attribute classes (no protocol buffer)

   //
   // Classes for attributes within the directory.
   //

   #region [rgn] class DirectoryAttribute

   //
   // Directory attribute classes can attach to arbitrary WPF dependency properties in DependencyObjects
   // having names and types matching the underlying directory attributes.
   //
   public partial class DirectoryAttribute<ValueT, IotaT> : IValueAttribute<ValueT>, IDirectoryAttribute, IDisposable where IotaT: Iota
   {
      public DirectoryAttribute ( Func<ValueT, IotaT> valueToIota, Func<IotaT, ValueT> iotaToValue )
      {
         m_valueToIota = valueToIota;
         m_iotaToValue = iotaToValue;
      }

      public void Register ( string name, AttributeType type, IotaParameterProxy proxy, string dependencyPropertyName, DependencyObject dependencyObject )
      {
         // Currently only "val" attributes can be written so skip (i.e. ignore) all others.
         if ( AttributeType.ReadWrite == type && name != "val" )
            return;

         m_name = name;
         m_proxy = proxy;
         // The handler is keyed by attribute name, so Dispose must unsubscribe with the same
         // m_name and proxy.
         proxy.Attribute[ m_name ] += OnProxyValueChanged_;

         // Attach to the dependency property, if any.
         if ( dependencyPropertyName != null )
         {
            m_dependencyObject = dependencyObject;
            // The last argument marks the property as read-only when the attribute is read-only.
            // Its type comes from ValueT and its owner from the runtime type of the object.
            m_dependencyProperty = DynamicDependencyProperty.Get( dependencyPropertyName, typeof( ValueT ), m_dependencyObject.GetType(), AttributeType.Read == type );

            // Change and validate handlers exist only for read-write attributes, so read-only ones
            // never push values back to the directory.
            if ( AttributeType.ReadWrite == type )
            {
               m_dependencyProperty.AddChangedHandler( m_dependencyObject, OnDependencyPropertyValueChanged_ );
               m_dependencyProperty.AddValidateHandler( m_dependencyObject, OnDependencyPropertyValidate_ );
            }
         }
      }

      public void Dispose ()
      {
         // The proxy is unset when Register skipped the attribute.
         if ( null != m_proxy )
            m_proxy.Attribute[ m_name ] -= OnProxyValueChanged_;
         m_proxy = null;
         m_dependencyObject = null;
         m_dependencyProperty = null;
      }

      /// <summary>
      /// The directory's value of the attribute: kept, shown on the attached dependency property
      /// without being written back, and announced when it differs from the one held.
      /// </summary>
      private void OnProxyValueChanged_ ( Iota iota )
      {
         if ( null == m_iotaToValue || !( iota is IotaT ) )
            return;

         var curVal = m_value;
         var newVal = m_iotaToValue( (IotaT) iota );
         m_value = newVal;
         m_bHasValue = true;
         SetCurrentValue( newVal, false );

         if ( !Equals( newVal, curVal ) )
            ValueChanged?.Invoke( newVal );
      }

      private void OnDependencyPropertyValueChanged_ ()
      {
         // Ignore change events if we don't need to write values.
         if ( null == m_iotaToValue || null == m_dependencyProperty || null == m_dependencyObject || m_bSettingValue )
            return;

         // The previous value is captured before it is overwritten so listeners fire only on a
         // real change, while the directory is still written every time.
         var curVal = m_value;
         var newVal = (ValueT) m_dependencyObject.GetValue( m_dependencyProperty.DependencyProperty );
         var iota = m_valueToIota( newVal );
         m_value = newVal;
         m_bHasValue = true;
         // The directory gets the new value even when it equals the old one; only the events below
         // depend on a difference.
         m_proxy.Value = iota;

         if ( !Equals( newVal, curVal ) )
         {
            ValueChanged?.Invoke( newVal );
            // m_bSettingValue is always false here, because the guard above returns when it is
            // set.
            DependencyValueChanged?.Invoke( m_bSettingValue );
         }
      }

      public event BoolHandler DependencyValueChanged;

      public event Func<ValueT, ValueT> Validate;
      private void OnDependencyPropertyValidate_ ( ObjectWrapper<object> obj )
      {
         // Values of other types pass through unchanged, and with no Validate subscriber the
         // proposed value is kept as given.
         if ( obj.Object is ValueT )
         {
            if ( null != Validate )
                  obj.Object = Validate( (ValueT) obj.Object );
         }
      }

      public event Action<ValueT> ValueChanged;

      public bool HasValue
      {
         get { return m_bHasValue; }
      }

      public ValueT Value
      {
         get { return m_value; }
      }

      public void SetCurrentValue ( ValueT value, bool bUpdateDirectory = true )
      {
         if ( !bUpdateDirectory )
            m_bSettingValue = true;

         // Set the attached dependency property, if any.
         if ( null != m_dependencyProperty && null != m_dependencyObject )
            m_dependencyProperty.SetCurrentValue( m_dependencyObject, value );

         m_bSettingValue = false;
      }

      #region [rgn] Member data (private)

      private Func<ValueT, IotaT> m_valueToIota;
      private Func<IotaT, ValueT> m_iotaToValue;

      // Normal member data.
      private string m_name;
      private IotaParameterProxy m_proxy;
      private DependencyObject m_dependencyObject;
      private DynamicDependencyProperty m_dependencyProperty;
      private ValueT m_value;
      private bool m_bHasValue = false;
      private bool m_bSettingValue = false;

      #endregion
   }

   #endregion


   #region [rgn] Ordinary value-type classes

   public class StringAttribute : DirectoryAttribute<string, IotaString>
   {
      public StringAttribute ()
         :
         base( value => new IotaString( value ),
               iota => iota.Value )
      { }
   }

   public class LocalizedStringAttribute : DirectoryAttribute<EnumOption, IotaLocalizedString>
   {
      public LocalizedStringAttribute ()
         :
         base( ToIota_,
               ToValue_ )
      { }

      private static IotaLocalizedString ToIota_ ( EnumOption enumOption ) =>
         (enumOption.Value is string) ? new IotaLocalizedString( (string)enumOption.Value ) : new IotaLocalizedString( String.Empty );

      private static EnumOption ToValue_ ( IotaLocalizedString iota ) =>
         new EnumOption( iota.Key, iota.Value );
   }

   public class BoolAttribute : DirectoryAttribute<bool, IotaBool>
   {
      public BoolAttribute ()
         :
         base( value => new IotaBool( value ),
               iota => iota.Value )
      { }
   }

   public class Int32Attribute : DirectoryAttribute<int, IotaS32>
   {
      public Int32Attribute ()
         :
         base( value => new IotaS32( value ),
               iota => iota.Value )
      { }
   }

   public class UInt32Attribute : DirectoryAttribute<uint, IotaU32>
   {
      public UInt32Attribute ()
         :
         base( value => new IotaU32( value ),
               iota => iota.Value )
      { }
   }

   public class Int64Attribute : DirectoryAttribute<long, IotaS64>
   {
      public Int64Attribute ()
         :
         base( value => new IotaS64( value ),
               iota => iota.Value )
      { }
   }

   public class UInt64Attribute : DirectoryAttribute<ulong, IotaU64>
   {
      public UInt64Attribute ()
         :
         base( value => new IotaU64( value ),
               iota => iota.Value )
      { }
   }

   public class FloatAttribute : DirectoryAttribute<float, IotaFloat>
   {
      public FloatAttribute ()
         :
         base( value => new IotaFloat( value ),
               iota => iota.Value )
      { }
   }

   public class DoubleAttribute : DirectoryAttribute<double, IotaDouble>
   {
      public DoubleAttribute ()
         :
         base( value => new IotaDouble( value ),
               iota =>
               {
                  // Round to four decimal digits. This works around the IoTA attribute WPF
                  // data binding which uses the resulting value to find the selected index
                  // in combo boxes. Without rounding, the value ends up being something like
                  // 29.999999701 and then no matching entry is found. But it can't get rounded
                  // at the source (which would be the BulkTextStrings config file) because then
                  // all other uses of it which expect the full precision would break.
                  return NumericOps.RoundToThreshold( iota.Value, 0.0001 );
               } )
      { }
   }

   public class FloatDoubleAttribute : DirectoryAttribute<double, IotaFloat>
   {
      public FloatDoubleAttribute ()
         :
         base( value => new IotaFloat( (float) value ),
               iota => NumericOps.RoundToThreshold( iota.Value, 0.0001 ) )
      { }
   }

   public class DateTimeAttribute : DirectoryAttribute<DateTime, IotaS64>
   {
      public DateTimeAttribute ()
         :
         base( value => new IotaS64( DateTimeOps.DateTimeToNanoSeconds( value ) ),
               iota => DateTimeOps.NanoSecondsToDateTime( iota.Value ) )
      { }
   }

   public class TimeAttribute : DirectoryAttribute<DateTime, IotaU32>
   {
      public TimeAttribute ()
         :
         base( ToIota_,
               ToValue_ )
      { }

      private static IotaU32 ToIota_ ( DateTime value )
      {
         var midnight = new DateTime( value.Year, value.Month, value.Day, 0, 0, 0, value.Kind );
         // Whole seconds since the value's own midnight; the date part is dropped and fractional
         // seconds are truncated by the cast. Example: 14:30:15.9 becomes 52215.
         return new IotaU32( (uint) (value - midnight).TotalSeconds );
      }

      private static DateTime ToValue_ ( IotaU32 iota )
      {
         // Seconds are laid onto a fixed local date, so only the time of day in the result carries
         // meaning. The directory holds no date for this attribute.
         var midnight = new DateTime( 2000, 1, 1, 0, 0, 0, DateTimeKind.Local );
         return midnight + TimeSpan.FromSeconds( iota.Value );
      }
   }

   public class StringArrayAttribute : DirectoryAttribute<IEnumerable<string>, IotaStringArray>
   {
      public StringArrayAttribute ()
         :
         base( ToIota_,
               ToValue_ )
      { }

      private static IotaStringArray ToIota_ ( IEnumerable<string> values ) =>
         new IotaStringArray( new List<string>( values ) );

      private static IEnumerable<string> ToValue_ ( IotaStringArray iota ) =>
         iota.Value;
   }

   #endregion


   #region [rgn] Ordinary complex classes

   public struct EnumOption
   {
      public EnumOption ( object value, string displayString )
      {
         // Round to four digits of precision to avoid issues with IoTAs where the remote side has different float precision.
         if ( value is double )
            value = Math.Round( (double) value * 10000d ) / 10000d;

         m_value = value;
         m_displayString = displayString;
      }

      public object Value
      {
         get { return m_value; }
      }

      #region Equals and hashing

      public override string ToString () => m_displayString;
      public override bool Equals ( object obj )
      {
         // Compares against another EnumOption by value, or directly against a raw value, which
         // lets WPF match a bound raw value to an option.
         return obj is EnumOption ? Equals_( ((EnumOption) obj).m_value, m_value ) : Equals_( m_value, obj );
      }

      // Special check for doubles to avoid floating point precision issues.
      private bool Equals_ ( object lhs, object rhs )
      {
         // Two doubles count as equal within 0.0001, so values differing only by float-to-double
         // precision still match.
         if ( lhs is double && rhs is double )
            return NumericOps.IsEqualWithinThreshold( (double) lhs, (double) rhs, 0.0001 );
         return Equals( lhs, rhs );
      }

      /// <summary>
      /// m_value must not be null, or this throws. Equal doubles within the threshold but on
      /// different sides of a rounding step can hash differently.
      /// </summary>
      public override int GetHashCode () => m_value.GetHashCode();

      #endregion

      private readonly object m_value;   // Known to WPF (via public accessors). This value gets serialized across the wire.
      private readonly string m_displayString;  // Not known to WPF. This text gets displayed to the user.
   }

   public class EnumOptionsStringArrayAttribute : DirectoryAttribute<IEnumerable<EnumOption>, Iota>
   {
      public EnumOptionsStringArrayAttribute ()
         :
         base( ToIota_,
               ToValue_ )
      { }

      /// <summary>
      /// The input is ignored; writing always produces an empty localized string array.
      /// </summary>
      private static Iota ToIota_ ( IEnumerable<EnumOption> values ) =>
         new IotaLocalizedStringArray();

      private static IEnumerable<EnumOption> ToValue_ ( Iota iota )
      {
         // Accepts either array kind from the directory. Localized entries pair key and display
         // text, plain strings use the text for both, and any other iota type yields an empty
         // list.
         if ( iota is IotaLocalizedStringArray )
            return ((IotaLocalizedStringArray) iota).Value.Select( i => new EnumOption( i.Item1, i.Item2 ) ).ToArray();

         else if ( iota is IotaStringArray )
            return ((IotaStringArray) iota).Value.Select( i => new EnumOption( i, i ) ).ToArray();

         return Enumerable.Empty<EnumOption>();
      }
   }

   public class FloatDoubleArrayAttribute : DirectoryAttribute<IEnumerable<double>, IotaFloatArray>
   {
      public FloatDoubleArrayAttribute ()
         :
         base( ToIota_,
               ToValue_ )
      { }

      private static IotaFloatArray ToIota_ ( IEnumerable<double> values ) =>
         new IotaFloatArray( new List<float>( values.Select( v => (float) v ) ) );

      private static IEnumerable<double> ToValue_ ( IotaFloatArray iota ) =>
         iota.Value.Select( val => (double) val ).ToArray();
   }

   #endregion

   #endregion
}
