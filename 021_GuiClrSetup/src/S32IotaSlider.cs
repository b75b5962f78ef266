/*
 * Binds a snapping slider to a 32-bit integer parameter in both directions. Slider moves store a
 * new IotaS32 in the parameter, parameter updates move the slider, and attribute keys set the
 * default, range or value.
 */
using GuiClr.Iotas;

namespace GuiClr.Setup {
  public class S32IotaSlider : IotaParameterProxySlider<IotaS32> {
    public S32IotaSlider() : base() {
      IsSnapToTickEnabled = true;
    }

    protected override void OnValueChanged_(double oldValue, double newValue) {
      // UpdateValue_ sets m_value before Value, so that value matches and is not written back.
      if (m_value == null || Value != m_value.Value) {
        // The cast truncates, so 4.7 becomes 4.
        m_value = new IotaS32((int) Value);
        IotaParameter.Value = m_value;
      }
    }

    protected override void UpdateValue_() {
      if (IotaParameter.Value == null) return;
      m_value = IotaParameter.Value as IotaS32;
      Value = m_value.Value;
    }

    protected override void UpdateAttribute_(string key, Iota newValue) {
      IotaS32 temp = (IotaS32) newValue;
      if (key == "def") {
        IotaParameter.DefaultValue = newValue;
      } else if (key == "max") {
        Maximum = temp.Value;
      } else if (key == "min") {
        Minimum = temp.Value;
      } else if (key == "val") {
        Value = temp.Value;
      }
    }
  }
}
