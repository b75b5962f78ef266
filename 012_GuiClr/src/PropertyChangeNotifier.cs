/*
 * A DependencyObject that watches a property on another DependencyObject. It one-way binds its own
 * Value property to that property and raises ValueChanged whenever Value changes. The notifier's
 * own field holds the source through a WeakReference. Value has a single binding slot, so each
 * added property replaces the active binding and only the most recent path drives ValueChanged.
 * m_propertyBindings records every binding added so that RemoveProperty can match paths. Dispose
 * clears only the active binding.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Data;

namespace GuiClr
{
    //-------------------------------------------------------------------------
    public sealed class PropertyChangeNotifier : DependencyObject, IDisposable
    {
        //-------------------------------------------------------------------------
        public PropertyChangeNotifier(
            DependencyObject propertySource)
        {
            // This constructor sets up no binding, so Value stays null and ValueChanged stays
            // silent until AddProperty is called.
            if (propertySource == null)
                throw new ArgumentNullException(nameof(propertySource));

            m_propertySource = new WeakReference(
                propertySource);
        }

        //-------------------------------------------------------------------------
        public PropertyChangeNotifier(
            DependencyObject propertySource,
            string path)
            : this(propertySource, new PropertyPath(
                path))
        {

        }

        //-------------------------------------------------------------------------
        public PropertyChangeNotifier(
            DependencyObject propertySource,
            DependencyProperty property)
            : this(propertySource, new PropertyPath(
                property))
        {

        }

        //-------------------------------------------------------------------------
        public PropertyChangeNotifier(
            DependencyObject propertySource,
            PropertyPath property)
        {
            if (propertySource == null)
                throw new ArgumentNullException(nameof(propertySource));
            if (property == null)
                throw new ArgumentNullException(nameof(property));

            m_propertySource = new WeakReference(
                propertySource);
            Binding propertyBinding = new Binding();
            propertyBinding.Path = property;
            propertyBinding.Mode = BindingMode.OneWay;
            propertyBinding.Source = propertySource;
            // Attaching the binding copies the source's current value into Value, which can run
            // OnPropertyChanged_ before any ValueChanged handler has been subscribed.
            BindingOperations.SetBinding(
                this,
                ValueProperty,
                propertyBinding);
            m_propertyBindings.Add(propertyBinding);
        }

        //-------------------------------------------------------------------------
        public void Dispose()
        {
            // Only the binding currently on Value is cleared; m_propertyBindings and the
            // ValueChanged subscribers are left as they are.
            BindingOperations.ClearBinding(
                this,
                ValueProperty);
        }

        //---------------------------------------------------------------------
        public void AddProperty(
            string path)
        {
            AddProperty(
                new PropertyPath(path));
        }

        //---------------------------------------------------------------------
        public void AddProperty(
            DependencyProperty property)
        {
            AddProperty(new PropertyPath(
                property));
        }

        //---------------------------------------------------------------------
        public void AddProperty(
            PropertyPath property)
        {
            // The exception carries no parameter name.
            if (property == null)
                throw new ArgumentNullException();

            Binding propertyBinding = new Binding();
            propertyBinding.Path = property;
            propertyBinding.Mode = BindingMode.OneWay;
            // Source is null here if the watched object has already been garbage-collected.
            propertyBinding.Source = m_propertySource.Target as DependencyObject;
            // This replaces whatever binding Value had; if the new path's current value differs
            // from Value, ValueChanged fires at once.
            BindingOperations.SetBinding(
                this,
                ValueProperty,
                propertyBinding);
            m_propertyBindings.Add(propertyBinding);
        }

        //---------------------------------------------------------------------
        public void RemoveProperty(
            string path)
        {
            RemoveProperty(new PropertyPath(
                path));
        }

        //---------------------------------------------------------------------
        public void RemoveProperty(
            DependencyProperty property)
        {
            RemoveProperty(new PropertyPath(
                property));
        }

        //---------------------------------------------------------------------
        public void RemoveProperty(
            PropertyPath property)
        {
            // Every recorded binding with an equal path is dropped, but the active binding is
            // cleared only if it is that path. Removing the active path leaves Value unbound and
            // does not restore an earlier binding from the list.
            m_propertyBindings.RemoveAll(
                binding => SamePath_(binding.Path, property));
            Binding activeBinding = BindingOperations.GetBinding(
                this,
                ValueProperty);
            if (activeBinding != null && SamePath_(activeBinding.Path, property))
                BindingOperations.ClearBinding(
                    this,
                    ValueProperty);
        }

        //---------------------------------------------------------------------
        private static bool SamePath_(
            PropertyPath a,
            PropertyPath b)
        {
            // Two null paths count as equal; exactly one null does not.
            if (a == null || b == null)
                return a == b;
            // Paths are compared by value, not by reference, because each RemoveProperty overload
            // builds a new PropertyPath: first the Path string and parameter count, then each
            // parameter by object.Equals.
            if (a.Path != b.Path || a.PathParameters.Count != b.PathParameters.Count)
                return false;
            for (int i = 0; i < a.PathParameters.Count; i++)
                if (!Equals(a.PathParameters[i], b.PathParameters[i]))
                    return false;
            return true;
        }

        //-------------------------------------------------------------------------
        public System.Windows.DependencyObject PropertySource
        {
            get
            {
                try
                {
                    // The target can still be collected between IsAlive and Target, in which case
                    // Target returns null; any exception also yields null.
                    return m_propertySource.IsAlive
                        ? m_propertySource.Target as DependencyObject
                        : null;
                }
                catch
                {
                    return null;
                }
            }
        }

        //-------------------------------------------------------------------------
        private static void OnPropertyChanged_(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only for this type's ValueProperty, so the cast cannot
            // fail.
            var notifier = (PropertyChangeNotifier)d;
            // Handlers receive EventArgs.Empty rather than the old and new values, so they must
            // read Value themselves.
            if (notifier.ValueChanged != null)
                notifier.ValueChanged(
                    notifier,
                    EventArgs.Empty);
        }

        //-------------------------------------------------------------------------
        [Bindable(true)]
        [Category("Behavior")]
        [Description("Returns/sets the value of the property")]
        public object Value
        {
            get
            {
                return GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        //-------------------------------------------------------------------------
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(
                "Value",
                typeof(object),
                typeof(PropertyChangeNotifier),
                new FrameworkPropertyMetadata(
                    null,
                    PropertyChangeNotifier.OnPropertyChanged_));

        //-------------------------------------------------------------------------
        public event EventHandler ValueChanged;

        //-------------------------------------------------------------------------
        private WeakReference m_propertySource;
        /// <summary>
        /// Bindings are only recorded here for path matching in RemoveProperty; they are never
        /// reapplied to Value.
        /// </summary>
        private List<Binding> m_propertyBindings = new List<Binding>();
    }

}
