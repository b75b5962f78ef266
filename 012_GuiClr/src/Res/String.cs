/*
 * Provides two ways to show localized strings in WPF: a XAML markup extension that formats a
 * looked-up string once with fixed or bound arguments, and a Freezable whose read-only String
 * property is rebuilt whenever its key or one of three parameters changes. Both get a format from
 * Localization.GetString and apply the arguments in order with the ScopedFmt % operator.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using EagleClr.Detail;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace GuiClr.Res
{
    /// <summary>
    /// Evaluated once, when the XAML is loaded; bound parameters are read at that moment, so later
    /// changes to the bound data do not update the text.
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class String : MarkupExtension
    {
        #region MyRegion
        private string m_key;
        private List<object> m_params = new List<object>();

        public String(string key)
        {
            m_key = key;
        }

        /// <summary>
        /// Only this first parameter is expanded when it is an array: ("k", new object[]{1, 2})
        /// yields two parameters, while arrays passed as later parameters are added as single
        /// values.
        /// </summary>
        public String(string key, object param)
        {
            m_key = key;
            if (param is Array)
            {
                foreach (var value in (param as Array))
                {
                    m_params.Add(value);
                }
            }
            else
            {
                m_params.Add(param);
            }
        }

        public String(string key, object param1, object param2) : this(key, param1)
        {
            m_params.Add(param2);
        }

        public String(string key, object param1, object param2, object param3) : this(key, param1, param2)
        {
            m_params.Add(param3);
        }

        public String(string key, object param1, object param2, object param3, object param4) : this(key, param1, param2, param3)
        {
            m_params.Add(param4);
        }

        public String(string key, object param1, object param2, object param3, object param4, object param5) : this(key, param1, param2, param3, param4)
        {
            m_params.Add(param5);
        }

        public String(string key, object param1, object param2, object param3, object param4, object param5, object param6) : this(key, param1, param2, param3, param4, param5)
        {
            m_params.Add(param6);
        }

        public String(string key, object param1, object param2, object param3, object param4, object param5, object param6, object param7) : this(key, param1, param2, param3, param4, param5, param6)
        {
            m_params.Add(param7);
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With no parameters the format is returned as looked up, with no % applied.
            if (m_params.Count == 0)
            {
                return Localization.GetString(m_key).ToString();
            }

            ScopedFmt stringVal = Localization.GetString(m_key);

            foreach (object param in m_params)
            {
                if (param is Binding)
                {
                    // A Binding is resolved to its current value once; no live binding remains on
                    // the target.
                    object bindingValue = EvaluateBinding_(param as Binding, serviceProvider);
                    stringVal %= bindingValue;
                }
                else
                {
                    stringVal %= param;
                }
            }
            return stringVal.ToString();
        }

        /// <summary>
        /// Copies the target's DataContext onto a throwaway FrameworkElement, binds Tag and reads
        /// it straight away. Without a DependencyObject target, no DataContext is copied, so only a
        /// binding with its own source can produce a value.
        /// </summary>
        private static object EvaluateBinding_(Binding binding, IServiceProvider serviceProvider)
        {
            var holder = new FrameworkElement();
            var provideTarget = serviceProvider == null ? null : serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            var targetObject = provideTarget == null ? null : provideTarget.TargetObject as DependencyObject;
            if (targetObject != null)
            {
                holder.DataContext = targetObject.GetValue(FrameworkElement.DataContextProperty);
            }
            BindingOperations.SetBinding(holder, FrameworkElement.TagProperty, binding);
            return holder.Tag;
        }
        #endregion
    }

    /// <summary>
    /// Provides a StringBuilder class as a DependencyObject which initializes the contents of the String property
    /// based on the Key and Params properties.  When Key or Params[1-3] updates, the contents of String is automatically rebuilt.
    /// </summary>
    public class StringBuilder : Freezable
    {
        /// <summary>
        /// The wrapper's setter is private, and Rebuild_ is its only writer in this class.
        /// </summary>
        public static readonly DependencyPropertyKey StringPropertyKey =
            DependencyProperty.RegisterReadOnly("String", typeof(string), typeof(StringBuilder),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Key and all three parameters share OnParamChanged_, so changing any of them rebuilds
        /// String.
        /// </summary>
        public static readonly DependencyProperty KeyProperty =
            DependencyProperty.Register("Key", typeof(string), typeof(StringBuilder),
                new UIPropertyMetadata(null, OnParamChanged_));

        public static readonly DependencyProperty Param1Property =
            DependencyProperty.Register("Param1", typeof(object), typeof(StringBuilder),
                new UIPropertyMetadata(null, OnParamChanged_));

        public static readonly DependencyProperty Param2Property =
            DependencyProperty.Register("Param2", typeof(object), typeof(StringBuilder),
                new UIPropertyMetadata(null, OnParamChanged_));

        public static readonly DependencyProperty Param3Property =
            DependencyProperty.Register("Param3", typeof(object), typeof(StringBuilder),
                new UIPropertyMetadata(null, OnParamChanged_));

        public StringBuilder() : base()
        {
        }

        public string String
        {
            get { return (string)GetValue(StringPropertyKey.DependencyProperty); }
            private set { SetValue(StringPropertyKey, value); }
        }

        public string Key
        {
            get { return (string)GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }

        public object Param1
        {
            get { return GetValue(Param1Property); }
            set { SetValue(Param1Property, value); }
        }

        public object Param2
        {
            get { return GetValue(Param2Property); }
            set { SetValue(Param2Property, value); }
        }

        public object Param3
        {
            get { return GetValue(Param3Property); }
            set { SetValue(Param3Property, value); }
        }

        private static void OnParamChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var stringBuilder = (obj as StringBuilder);
            stringBuilder.Rebuild_();
        }

        private void Rebuild_()
        {
            var key = Key;
            // A null key leaves String at its previous value.
            if (key == null)
            {
                return;
            }

            ScopedFmt str = Localization.GetString(key);
            SubParams_(ref str);

            String = str.ToString();
        }

        /// <summary>
        /// Parameters are applied in order and stop at the first null: Param1="a", Param2=null,
        /// Param3="c" applies only "a", and a null Param1 applies none.
        /// </summary>
        private void SubParams_(ref ScopedFmt fmt)
        {
            var param1 = Param1;
            if (param1 == null)
            {
                return;
            }

            fmt %= param1;

            var param2 = Param2;
            if (param2 == null)
            {
                return;
            }

            fmt %= param2;

            var param3 = Param3;
            if (param3 == null)
            {
                return;
            }

            fmt %= param3;
        }

        /// <summary>
        /// Freezable calls this when cloning; it returns a blank instance, onto which the property
        /// values are then copied.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new StringBuilder();
        }
    }
}
