/*
 * Binds a WPF check box two ways to a boolean value held by an IotaParameterProxy. Assigning
 * IotaParameter moves the entry, attribute and value event handlers from the old proxy to the new
 * one and reads its current value at once. Every proxy event re-reads the value into IsChecked.
 * User toggles pass through OnChecked or OnUnchecked, which write a fresh IotaBool back only when
 * it differs from the cached one. Dispose detaches from the proxy currently held.
 */
using GuiClr.App;
using GuiClr.Iotas;
using System;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    public class IotaCheckBox : CheckBox, IDisposable
    {
        /// <summary>
        /// Last IotaBool read from or written to the proxy. It is null until the proxy first
        /// supplies a value, and while it is null user toggles are not written back.
        /// </summary>
        private IotaBool m_valueIota;

        /// <summary>
        /// The change callback lets a new proxy, set from code or by binding, rewire the event
        /// handlers.
        /// </summary>
        public static readonly DependencyProperty IotaParameterProperty =
            DependencyProperty.Register("IotaParameter", typeof(IotaParameterProxy), typeof(IotaCheckBox), new UIPropertyMetadata(null, OnIotaParameterProxyChanged_));

        public IotaCheckBox()
        {
        }

        /// <summary>
        /// Detaches the three handlers from the current proxy but leaves the property set.
        /// </summary>
        public void Dispose()
        {
            if (IotaParameter != null)
            {
                IotaParameter.EntryReceived -= OnEntryReceived_;
                IotaParameter.AttributeChanged -= OnAttributeChanged_;
                IotaParameter.ValueChanged -= OnValueChanged_;
            }
        }

        public IotaParameterProxy IotaParameter
        {
            get
            {
                return (IotaParameterProxy)GetValue(IotaParameterProperty);
            }
            set
            {
                SetValue(IotaParameterProperty, value);
            }
        }

        /// <summary>
        /// Unsubscribes from the old proxy before subscribing to the new one, so the control
        /// listens only to the proxy it holds. It then pulls the value immediately rather than
        /// waiting for the proxy's first event.
        /// </summary>
        private static void OnIotaParameterProxyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is IotaCheckBox))
                return;

            IotaCheckBox owner = obj as IotaCheckBox;
            if (e.OldValue is IotaParameterProxy)
            {
                IotaParameterProxy oldParam = e.OldValue as IotaParameterProxy;
                oldParam.EntryReceived -= owner.OnEntryReceived_;
                oldParam.AttributeChanged -= owner.OnAttributeChanged_;
                oldParam.ValueChanged -= owner.OnValueChanged_;
            }
            if (e.NewValue is IotaParameterProxy)
            {
                IotaParameterProxy newParam = e.NewValue as IotaParameterProxy;
                newParam.EntryReceived += owner.OnEntryReceived_;
                newParam.AttributeChanged += owner.OnAttributeChanged_;
                newParam.ValueChanged += owner.OnValueChanged_;

                if (newParam != null)
                    owner.UpdateValues_();
            }
        }

        /// <summary>
        /// All three events lead to the same full re-read, and key and newValue are not inspected.
        /// </summary>
        private void OnAttributeChanged_(string key, Iota newValue)
        {
            UpdateValues_();
        }

        private void OnEntryReceived_()
        {
            UpdateValues_();
        }

        private void OnValueChanged_()
        {
            UpdateValues_();
        }

        /// <summary>
        /// The cache is stored before IsChecked is set. Setting IsChecked raises OnChecked or
        /// OnUnchecked, which then finds cache and control equal and writes nothing back. A null
        /// proxy value leaves the control as it is.
        /// </summary>
        private void UpdateValues_()
        {
            if (IotaParameter.Value == null)
                return;

            m_valueIota = IotaParameter.Value as IotaBool;
            IsChecked = m_valueIota.Value;
        }

        /// <summary>
        /// Example: the cache holds false and the user checks the box, so IsChecked is true. A new
        /// IotaBool(true) is cached and assigned to the proxy before the base class raises Checked.
        /// </summary>
        protected override void OnChecked(RoutedEventArgs e)
        {
            if (m_valueIota != null && m_valueIota.Value != IsChecked)
            {
                m_valueIota = new IotaBool((bool)IsChecked);
                IotaParameter.Value = m_valueIota;
            }
            base.OnChecked(e);
        }

        /// <summary>
        /// Same comparison as OnChecked, so an uncheck writes IotaBool(false) back only when the
        /// cache still holds true.
        /// </summary>
        protected override void OnUnchecked(RoutedEventArgs e)
        {
            if (m_valueIota != null && m_valueIota.Value != IsChecked)
            {
                m_valueIota = new IotaBool((bool)IsChecked);
                IotaParameter.Value = m_valueIota;
            }
            base.OnUnchecked(e);
        }

    }
}
