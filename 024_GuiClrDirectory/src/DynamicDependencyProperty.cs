using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace GuiClr.Utils
{
    /// <summary>
    /// Holds a value that a handler may replace in place.
    /// </summary>
    public class ObjectWrapper<T>
    {
        public ObjectWrapper(T obj)
        {
            Object = obj;
        }

        public T Object { get; set; }
    }

    /// <summary>
    /// A dependency property looked up by name on an owner type at run time, registered there on
    /// first use when the type does not declare it. Directory attributes attach to it by name:
    /// changed handlers run after a value changes on one object, validate handlers may replace a
    /// value before it is stored.
    /// </summary>
    public class DynamicDependencyProperty
    {
        private static readonly Dictionary<DependencyProperty, DynamicDependencyProperty> s_properties = new Dictionary<DependencyProperty, DynamicDependencyProperty>();

        private DependencyPropertyKey m_key;
        private bool m_registeredHere;
        private readonly ConditionalWeakTable<DependencyObject, List<Action>> m_changedHandlers = new ConditionalWeakTable<DependencyObject, List<Action>>();
        private readonly ConditionalWeakTable<DependencyObject, List<Action<ObjectWrapper<object>>>> m_validateHandlers = new ConditionalWeakTable<DependencyObject, List<Action<ObjectWrapper<object>>>>();

        private DynamicDependencyProperty()
        {
        }

        public DependencyProperty DependencyProperty { get; private set; }

        public static DynamicDependencyProperty Get(string name, Type valueType, Type ownerType, bool bReadOnly)
        {
            lock (s_properties)
            {
                DependencyPropertyDescriptor declared = DependencyPropertyDescriptor.FromName(name, ownerType, ownerType);
                DependencyProperty property = declared != null ? declared.DependencyProperty : null;
                DynamicDependencyProperty dynamic;
                if (property != null)
                {
                    if (!s_properties.TryGetValue(property, out dynamic))
                    {
                        // A declared property keeps its own metadata; changes reach the handlers
                        // through a descriptor subscription made per object.
                        dynamic = new DynamicDependencyProperty() { DependencyProperty = property };
                        s_properties.Add(property, dynamic);
                    }
                    return dynamic;
                }

                object defaultValue = valueType.IsValueType ? Activator.CreateInstance(valueType) : null;
                dynamic = new DynamicDependencyProperty();
                DynamicDependencyProperty self = dynamic;
                var metadata = new PropertyMetadata(defaultValue,
                    (o, args) => self.RaiseChanged_(o),
                    (o, value) => self.Validate_(o, value));
                if (bReadOnly)
                {
                    dynamic.m_key = DependencyProperty.RegisterReadOnly(name, valueType, ownerType, metadata);
                    dynamic.DependencyProperty = dynamic.m_key.DependencyProperty;
                }
                else
                {
                    dynamic.DependencyProperty = DependencyProperty.Register(name, valueType, ownerType, metadata);
                }
                dynamic.m_registeredHere = true;
                s_properties.Add(dynamic.DependencyProperty, dynamic);
                return dynamic;
            }
        }

        public void AddChangedHandler(DependencyObject obj, Action handler)
        {
            List<Action> handlers = m_changedHandlers.GetOrCreateValue(obj);
            if (handlers.Count == 0 && !m_registeredHere)
            {
                DependencyPropertyDescriptor.FromProperty(DependencyProperty, obj.GetType())
                    .AddValueChanged(obj, (sender, args) => RaiseChanged_(obj));
            }
            handlers.Add(handler);
        }

        public void AddValidateHandler(DependencyObject obj, Action<ObjectWrapper<object>> handler)
        {
            m_validateHandlers.GetOrCreateValue(obj).Add(handler);
        }

        public void SetCurrentValue(DependencyObject obj, object value)
        {
            if (m_key != null)
                obj.SetValue(m_key, value);
            else
                obj.SetCurrentValue(DependencyProperty, value);
        }

        private void RaiseChanged_(DependencyObject obj)
        {
            List<Action> handlers;
            if (m_changedHandlers.TryGetValue(obj, out handlers))
            {
                foreach (Action handler in handlers.ToArray())
                    handler();
            }
        }

        private object Validate_(DependencyObject obj, object value)
        {
            List<Action<ObjectWrapper<object>>> handlers;
            if (!m_validateHandlers.TryGetValue(obj, out handlers))
                return value;
            var wrapper = new ObjectWrapper<object>(value);
            foreach (Action<ObjectWrapper<object>> handler in handlers.ToArray())
                handler(wrapper);
            return wrapper.Object;
        }
    }
}
