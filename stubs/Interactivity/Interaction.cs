// Stand-in for System.Windows.Interactivity (the Blend SDK's behaviors; neither it nor its successor
// Microsoft.Xaml.Behaviors.Wpf is served). 034's AlarmSearchPanelUI.xaml attaches behaviors through
// Interaction.Behaviors; a behavior is attached to its element when it is added and detached when removed.
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        // Registered under another name than "Behaviors" so that XAML goes through GetBehaviors and adds to
        // the element's own collection rather than setting a new one.
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection(obj);
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }
    }

    public class BehaviorCollection : Collection<Behavior>
    {
        private readonly DependencyObject m_owner;

        internal BehaviorCollection(DependencyObject owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, Behavior item)
        {
            base.InsertItem(index, item);
            item.Attach(m_owner);
        }

        protected override void SetItem(int index, Behavior item)
        {
            this[index].Detach();
            base.SetItem(index, item);
            item.Attach(m_owner);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (Behavior behavior in this)
            {
                behavior.Detach();
            }
            base.ClearItems();
        }
    }

    /// <summary>A behavior is a Freezable so that bindings on its properties find the element's data context.</summary>
    public abstract class Behavior : Freezable
    {
        private readonly Type m_associatedType;

        protected Behavior(Type associatedType)
        {
            m_associatedType = associatedType;
        }

        protected DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject != null && !m_associatedType.IsInstanceOfType(dependencyObject))
            {
                throw new InvalidOperationException($"{GetType().Name} cannot be attached to a {dependencyObject.GetType().Name}.");
            }
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
