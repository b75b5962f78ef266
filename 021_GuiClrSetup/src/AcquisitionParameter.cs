using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
 // This helper tracks an auto and value parameter, manages them both together and updates the
 // dependency properties accordingly
 public abstract partial class AcquisitionParameter<ValueT, AutoT, ValueIotaT, AutoIotaT> : IDisposable
  where ValueIotaT : Iota, IValueIota<ValueT>, new()
  where AutoIotaT : Iota, IValueIota<AutoT>, new()
 {
  /// <summary>
  /// Pairs a value iota with an auto iota, treating one sentinel value in the value dependency
  /// property as "auto".
  /// </summary>
  DependencyObject m_cameraSettings;
  IotaParameterProxy m_valueProxy;
  IotaParameterProxy m_autoProxy;
  bool m_bAllowAuto;

  DynamicDependencyProperty m_dependencyProperty;
  DynamicDependencyProperty m_optionsDependencyProperty;
  DynamicDependencyProperty m_autoDependencyProperty;

  AutoT m_autoEnabledValue;
  AutoT m_autoDisabledValue;
  ValueT m_autoValue;

  public AcquisitionParameter(
   DependencyObject settings,
   IotaParameterProxy valueProxy,
   IotaParameterProxy autoProxy,
   bool bAllowAuto,
   string dependencyPropertyName,
   AutoT autoEnabledValue,
   AutoT autoDisabledValue,
   ValueT autoValue)
  {
   m_cameraSettings = settings;
   m_autoEnabledValue = autoEnabledValue;
   m_autoDisabledValue = autoDisabledValue;
   m_autoValue = autoValue;
   m_bAllowAuto = bAllowAuto;
   m_valueProxy = valueProxy;
   m_autoProxy = autoProxy;

   m_valueProxy.EntryReceived += OnEntryReceived_;
   m_autoProxy.EntryReceived += OnEntryReceived_;

   // Looks up three dependency properties by convention: the name, name + "Options" and name +
   // "IsAuto".
   m_dependencyProperty = DynamicDependencyProperty.Get(dependencyPropertyName, typeof(ValueT), settings.GetType(), false);
   m_optionsDependencyProperty = DynamicDependencyProperty.Get(dependencyPropertyName + "Options", typeof(IEnumerable), settings.GetType(), false);
   m_autoDependencyProperty = DynamicDependencyProperty.Get(dependencyPropertyName + "IsAuto", typeof(bool), settings.GetType(), true);

   m_dependencyProperty.AddChangedHandler(settings, OnPropertyChanged_);
  }

  /// <summary>
  /// Dispose of the resources we're using and unregister from the iota param proxy
  /// notifications
  /// </summary>
  public void Dispose()
  {
   m_valueProxy.EntryReceived -= OnEntryReceived_;
   m_autoProxy.EntryReceived -= OnEntryReceived_;
  }

  private void UpdateItems_(ValueT minValue, ValueT maxValue)
  {
   List<EnumOption> items = new List<EnumOption>();
   UpdateItems_(minValue, maxValue, m_bAllowAuto, items);

   // The options property is only replaced when the list differs, avoiding needless change
   // notifications to bound controls.
   var options = m_cameraSettings.GetValue(m_optionsDependencyProperty.DependencyProperty) as IEnumerable<EnumOption>;
   if (options == null || !items.SequenceEqual(options)) {
    m_cameraSettings.SetCurrentValue(m_optionsDependencyProperty.DependencyProperty, items);
   }
  }

  /// <summary>
  /// This method is called when the dependency property tracking the ValueT is changed manually, and is responsible for updating the iota tracking the
  /// value and changing the auto parameters appropriately, and resetting the dependency property tracking auto to display correctly
  /// </summary>
  private void OnPropertyChanged_()
  {
   // Choosing the sentinel m_autoValue writes only the auto iota, leaving the stored value iota
   // untouched; any other value writes both and turns auto off.
   ValueT value = OnValidate_((ValueT)m_cameraSettings.GetValue(m_dependencyProperty.DependencyProperty));

   ValueIotaT valueIota = new ValueIotaT();
   AutoIotaT autoIota = new AutoIotaT();

   if (value.Equals(m_autoValue)) {
    autoIota.Value = m_autoEnabledValue;
    m_autoProxy.Value = autoIota;
   } else {
    autoIota.Value = m_autoDisabledValue;
    valueIota.Value = value;
    m_autoProxy.Value = autoIota;
    m_valueProxy.Value = valueIota;
   }

   // Keeps the IsAuto property in step with whether the sentinel was chosen.
   m_autoDependencyProperty.SetCurrentValue(m_cameraSettings, value.Equals(m_autoValue));
  }

  /// <summary>
  /// Allows subclasses to add additional behavior after setting the value in the dependency property, but before it is propagated to the iota proxy
  /// It is assumed that any further modification to the dependency property that occurs in this function will cause an additional set-up step after this function returns
  /// and will therefore not need to be propagated by the subclass
  /// </summary>
  /// <param name="value">The value to validate</param>
  /// <returns>The validated value</returns>
  protected virtual ValueT OnValidate_(ValueT value)
  {
   return value;
  }

  /// <summary>
  /// Subclasses must implement this method to update the appropriate settings items of the settings page
  /// </summary>
  protected abstract void UpdateItems_(ValueT minValue, ValueT maxValue, bool bAllowAuto, List<EnumOption> items);
 }
}
