/*
 * Generic base for combo boxes bound to an IotaParameterProxy, where T is the Iota type of the
 * parameter's value. The change callback of the IotaParameter dependency property moves the
 * attribute, entry and value subscriptions from the old proxy to the new one. Every event funnels
 * into the virtual UpdateValues_. Selection changes go to the virtual OnSelectedValueChanged_.
 * Both hooks are empty here, and subclasses override them to fill the list and write a choice
 * back.
 */
using GuiClr.App;
using GuiClr.Iotas;
using System.Windows;
using System.Windows.Controls;
using System;

namespace GuiClr.Setup
{
    public abstract class IotaParameterProxyComboBox<T> : ComboBox, IDisposable where T : Iota
    {
        /// <summary>
        /// Each closed type T gets its own static registration, because the owner type differs per
        /// T.
        /// </summary>
        public static readonly DependencyProperty IotaParameterProperty =
            DependencyProperty.Register("IotaParameter", typeof(IotaParameterProxy), typeof(IotaParameterProxyComboBox<T>),
            new UIPropertyMetadata(null, OnIotaParameterDependencyChanged_));

        // Tracked properties
        protected T m_value;

        public IotaParameterProxyComboBox()
        {
        }

        /// <summary>
        /// Unsubscribes from the current proxy only, and ItemsSource and selection stay as they
        /// are.
        /// </summary>
        public void Dispose()
        {
            if (IotaParameter != null)
            {
                IotaParameter.AttributeChanged -= OnAttributeChanged_;
                IotaParameter.EntryReceived -= OnEntryReceived_;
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

        private static void OnIotaParameterDependencyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // A binding cleared to null releases the old proxy's subscriptions and clears the list.
            if (!(obj is IotaParameterProxyComboBox<T>))
                return;

            IotaParameterProxyComboBox<T> owner = obj as IotaParameterProxyComboBox<T>;
            if (e.OldValue is IotaParameterProxy)
            {
                IotaParameterProxy oldParam = e.OldValue as IotaParameterProxy;
                oldParam.AttributeChanged -= owner.OnAttributeChanged_;
                oldParam.EntryReceived -= owner.OnEntryReceived_;
                oldParam.ValueChanged -= owner.OnValueChanged_;

                // Clear
                owner.ItemsSource = null;
                // WPF has already stored the new proxy when this callback runs. Any selection
                // change raised by this clearing therefore reaches OnSelectedValueChanged_ with
                // the new proxy, so overrides need to ignore a null selection.
                owner.SelectedValue = null;
            }
            if (e.NewValue is IotaParameterProxy)
            {
                IotaParameterProxy newParam = e.NewValue as IotaParameterProxy;
                newParam.AttributeChanged += owner.OnAttributeChanged_;
                newParam.EntryReceived += owner.OnEntryReceived_;
                newParam.ValueChanged += owner.OnValueChanged_;

                // The initial fill is skipped while the new proxy has no value, and a later
                // ValueChanged or EntryReceived event fills the list.
                if (newParam != null && newParam.Value != null)
                    owner.UpdateValues_();
            }
        }

        private void OnEntryReceived_()
        {
            UpdateValues_();
        }

        private void OnValueChanged_()
        {
            UpdateValues_();
        }
        private void OnAttributeChanged_(string key, Iota newValue)
        {
            UpdateValues_();
        }

        /// <summary>
        /// The hook runs before the base call, so the subclass acts on the new selection before
        /// SelectionChanged handlers run.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            OnSelectedValueChanged_(this, e);
            base.OnSelectionChanged(e);
        }

        protected virtual void OnSelectedValueChanged_(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Overrides need to handle a proxy whose value is still null, because events can arrive
        /// before a value is set.
        /// </summary>
        protected virtual void UpdateValues_()
        {
            return;
        }
    }
}
