using GuiClr.Iotas;

namespace GuiClr.Setup
{
 // The half of AcquisitionParameter that follows the directory: when the value or the auto
 // entry arrives, the options and the shown value are brought up to date.
 public abstract partial class AcquisitionParameter<ValueT, AutoT, ValueIotaT, AutoIotaT>
 {
  /// <summary>
  /// Waits for both entries. The options span the value's "min" and "max" attributes; the
  /// shown value is the auto sentinel while auto is on, else the stored value (through
  /// OnValidate_, which may snap it to an option).
  /// </summary>
  private void OnEntryReceived_()
  {
   if (!m_valueProxy.Received || !m_autoProxy.Received)
    return;

   if (m_valueProxy.GetAttribute("min") is IValueIota<ValueT> min && m_valueProxy.GetAttribute("max") is IValueIota<ValueT> max)
    UpdateItems_(min.Value, max.Value);

   bool bAuto = m_bAllowAuto && m_autoProxy.Value is IValueIota<AutoT> auto && auto.Value.Equals(m_autoEnabledValue);
   if (bAuto)
    m_dependencyProperty.SetCurrentValue(m_cameraSettings, m_autoValue);
   else if (m_valueProxy.Value is IValueIota<ValueT> value)
    m_dependencyProperty.SetCurrentValue(m_cameraSettings, OnValidate_(value.Value));
   m_autoDependencyProperty.SetCurrentValue(m_cameraSettings, bAuto);

   // Showing what was received writes it back through OnPropertyChanged_; those are the
   // directory's own values, not changes to commit.
   m_valueProxy.NeedsCommit = false;
   m_autoProxy.NeedsCommit = false;
  }
 }
}
