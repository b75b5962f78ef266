/*
 * A combo box over integer settings that lists each whole number from min to max as a localized
 * label. It keeps a map from each label back to its number, so a selection can be turned into a
 * new T built from that number and written to the proxy's Value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Iotas;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    public class NumericIotaComboBox<T, ValueT> : IotaParameterProxyComboBox<T> where T : Iota, new()
    {
        #region PUBLIC DEPENDENCY PROPERTIES

        public static readonly DependencyProperty LabelKeyProperty =
            DependencyProperty.Register(
                "LabelKey",
                typeof(string),
                typeof(NumericIotaComboBox<T, ValueT>),
                new UIPropertyMetadata(string.Empty));

        public string LabelKey
        {
            get { return (string)GetValue(LabelKeyProperty); }
            set { SetValue(LabelKeyProperty, value); }
        }

        #endregion

        #region OVERRIDDEN IotaParameterProxyComboBox METHODS

        protected override void OnSelectedValueChanged_(object sender, SelectionChangedEventArgs e)
        {
            // A null selection is skipped, and so is a selection that is the proxy's current value
            // object itself, which is a reference comparison.
            if (SelectedValue != null && SelectedValue != (object)IotaParameter.Value)
            {
                ValueT value;
                // A label not in the map leaves value at default(ValueT), which is zero for the
                // numeric types used here.
                m_mappedValues.TryGetValue(SelectedValue.ToString(), out value);
                // T must have a public constructor that takes a ValueT, or Activator throws at
                // runtime.
                IotaParameter.Value = (T)Activator.CreateInstance(typeof(T), new object[] { value });
            }
        }

        #endregion

        private IValueIota<ValueT> m_minIota;
        private IValueIota<ValueT> m_maxIota;

        private Dictionary<string, ValueT> m_mappedValues = new Dictionary<string, ValueT>();

        private IEnumerable<string> GetOptions_(ValueT min, ValueT max)
        {
            // The map is cleared so that it holds only labels from the current range.
            m_mappedValues.Clear();

            var options = new List<string>();
            // dynamic lets <= and ++ work on the generic ValueT at runtime; for example, min 1 and
            // max 3 give three labels that map to 1, 2 and 3.
            for (dynamic value = min; value <= max; value++)
            {
                string displayValue = Localization.GetString(LabelKey) % value;
                options.Add(displayValue);

                // Add throws if two numbers produce the same label.
                m_mappedValues.Add(displayValue, value);
            }

            return options;
        }
    }
}
