/*
 * Lists the strings from the parameter's "options" attribute, selects the current IotaString
 * value, and writes a newly chosen entry back as a new IotaString.
 */
using GuiClr.Iotas;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    public class StringArrayIotaComboBox : IotaParameterProxyComboBox<IotaString>
    {
        protected override void OnSelectedValueChanged_(object sender, SelectionChangedEventArgs e)
        {
            if (SelectedValue != null && SelectedValue != (object)IotaParameter.Value)
                IotaParameter.Value = new IotaString(SelectedValue.ToString());
        }

        protected override void UpdateValues_()
        {
            if (IotaParameter.Value == null)
                return;

            IotaStringArray options = IotaParameter.GetAttribute("options") as IotaStringArray;
            m_value = IotaParameter.Value as IotaString;

            // ItemsSource is assigned first, so the value can be matched against the new items.
            ItemsSource = options.Value;
            SelectedValue = m_value.Value;
        }
    }
}
