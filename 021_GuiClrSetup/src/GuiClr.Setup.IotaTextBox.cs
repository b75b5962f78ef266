/*
 * A WPF TextBox base class that follows an IotaParameterProxy held in a dependency property. When
 * the property changes, the static callback moves the AttributeChanged, EntryReceived and
 * ValueChanged subscriptions from the old proxy to the new one, then refreshes once if the new
 * proxy already holds a value. All three proxy events collapse into a single UpdateValues_ hook,
 * and typed text goes to OnTextChanged_. Both hooks are empty here, so subclasses decide how text
 * and values map. Dispose unhooks the current proxy but leaves the property set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using EagleClr;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public abstract class IotaTextBox<T> : TextBox, IDisposable where T : Iota
    {
        public static readonly DependencyProperty IotaParameterProperty =
            DependencyProperty.Register(
                "IotaParameter",
                typeof(IotaParameterProxy),
                typeof(IotaTextBox<T>),
                new UIPropertyMetadata(null, OnIotaParameterDependencyChanged_));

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
            // Any other owner type is ignored, since the handlers being moved are instance members
            // of this class.
            if (!(obj is IotaTextBox<T>))
                return;

            var iotaTextBox = obj as IotaTextBox<T>;
            // The old proxy must be unhooked first, or it would keep calling into this text box
            // after being replaced.
            if (e.OldValue is IotaParameterProxy)
            {
                var parameter = e.OldValue as IotaParameterProxy;
                parameter.AttributeChanged -= iotaTextBox.OnAttributeChanged_;
                parameter.EntryReceived -= iotaTextBox.OnEntryReceived_;
                parameter.ValueChanged -= iotaTextBox.OnValueChanged_;
            }

            if (e.NewValue is IotaParameterProxy)
            {
                var parameter = e.NewValue as IotaParameterProxy;
                parameter.AttributeChanged += iotaTextBox.OnAttributeChanged_;
                parameter.EntryReceived += iotaTextBox.OnEntryReceived_;
                parameter.ValueChanged += iotaTextBox.OnValueChanged_;
                // A proxy without a value leaves the text alone until one of its events fires.
                if (parameter != null && parameter.Value != null)
                {
                    iotaTextBox.UpdateValues_();
                }
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // The subclass hook runs before base.OnTextChanged, so it sees the new text before any
            // TextChanged handlers do.
            OnTextChanged_();

            base.OnTextChanged(e);
        }

        private void OnAttributeChanged_(string key, Iota newValue)
        {
            // The key and the new attribute value are dropped, and the whole display is refreshed
            // instead.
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

        protected T m_valueIota;

        protected virtual void OnTextChanged_()
        {
        }

        protected virtual void UpdateValues_()
        {
        }

        public IotaTextBox()
        {
        }
    }
}
