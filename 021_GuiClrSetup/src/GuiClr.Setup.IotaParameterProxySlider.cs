/*
 * A WPF Slider that follows an IotaParameterProxy held in a dependency property. When that
 * property changes, the static callback moves the AttributeChanged and ValueChanged subscriptions
 * from the old proxy to the new one, then calls UpdateValue_ once if the new proxy already holds a
 * value. Proxy events and the slider's own value changes feed protected virtual hooks
 * (UpdateValue_, UpdateAttribute_, OnValueChanged_), which are empty here, so subclasses supply
 * the behavior. Dispose detaches the handlers from whichever proxy is current.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using EagleClr;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class IotaParameterProxySlider<T> : Slider, IDisposable where T : Iota
    {
        /// <summary>
        /// The default is null, so the change callback runs only when a proxy is actually assigned
        /// or replaced.
        /// </summary>
        public static readonly DependencyProperty IotaParameterProperty =
            DependencyProperty.Register(
                "IotaParameter",
                typeof(IotaParameterProxy),
                typeof(IotaParameterProxySlider<T>),
                new UIPropertyMetadata((IotaParameterProxy)null, OnIotaParameterDependencyChanged_));

        /// <summary>
        /// This only unhooks the current proxy and leaves the property set; assigning a proxy
        /// afterwards subscribes again.
        /// </summary>
        public void Dispose()
        {
            if (IotaParameter != null)
            {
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

        private static void OnIotaParameterDependencyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var iotaSlider = obj as IotaParameterProxySlider<T>;
            // A binding cleared to null releases the old setting's handlers.
            if (iotaSlider == null)
                return;

            // Unhooking the replaced proxy stops it from driving this slider and from keeping the
            // slider alive through its delegates.
            if (e.OldValue is IotaParameterProxy)
            {
                var parameter = e.OldValue as IotaParameterProxy;
                parameter.AttributeChanged -= iotaSlider.OnAttributeChanged_;
                parameter.ValueChanged -= iotaSlider.OnValueChanged_;
            }

            if (e.NewValue is IotaParameterProxy)
            {
                var parameter = e.NewValue as IotaParameterProxy;
                parameter.AttributeChanged += iotaSlider.OnAttributeChanged_;
                parameter.ValueChanged += iotaSlider.OnValueChanged_;
                // With no value yet, the slider stays as it is until the proxy raises
                // ValueChanged.
                if (parameter != null && parameter.Value != null)
                {
                    iotaSlider.UpdateValue_();
                }
            }
        }

        private void OnValueChanged_()
        {
            UpdateValue_();
        }

        private void OnAttributeChanged_(string key, Iota newValue)
        {
            UpdateAttribute_(key, newValue);
        }

        /// <summary>
        /// Nothing in this class reads or writes this field; it is there for subclasses.
        /// </summary>
        protected T m_value;

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            // The base call runs first, so Slider raises its ValueChanged event before the
            // subclass hook sees the change.
            base.OnValueChanged(oldValue, newValue);
            OnValueChanged_(oldValue, newValue);
        }

        protected virtual void OnValueChanged_(double oldValue, double newValue)
        {
        }

        protected virtual void UpdateAttribute_(string key, Iota newValue)
        {
        }

        protected virtual void UpdateValue_()
        {
        }
    }
}
