namespace GuiClr
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Provides base implementation for a proxy class supporting the intrusive notification of property changes.
    /// </summary>
    public class ProxyBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets a value to the targeted property and raises notification that the listed property has changed.
        /// </summary>
        /// <typeparam name="T">The target type.</typeparam>
        /// <param name="target">The target property.</param>
        /// <param name="value">The target value.</param>
        /// <param name="changedProperties">The properties to raise notification for; only simple identifiers are allowed. Full expressions are prohibited.</param>
        /// <returns><see langword="true"/> if the value was changed; <see langword="false"/> if the value was already equal.</returns>
        /// <remarks>This only works for notifying changes to properties on the instance implementing <see cref="ProxyBase"/>.</remarks>
        protected bool SetValue_<T>(ref T target, T value, params string[] changedProperties)
        {
            // object.Equals handles nulls on either side. An equal value leaves the field
            // unassigned and raises nothing.
            if (object.Equals(target, value))
            {
                return false;
            }

            // The field is assigned before any event is raised, so handlers already read the new
            // value.
            target = value;
            // With no names passed, the value is still stored and true is returned, but nothing is
            // raised.
            foreach (var property in changedProperties)
            {
                RaisePropertyChanged_(property);
            }

            return true;
        }

        /// <summary>
        /// Sets a value to the targeted property.
        /// </summary>
        /// <typeparam name="T">The target type.</typeparam>
        /// <param name="target">The target property.</param>
        /// <param name="value">The target value.</param>
        /// <param name="exp">The expression that evaluates to the name of the targeted property; must be a simple expression.</param>
        /// <returns><see langword="true"/> if the value was changed; <see langword="false"/> if the value was already equal.</returns>
        /// <remarks>This only works for notifying changes to properties on the instance implementing <see cref="ProxyBase"/>.</remarks>
        protected bool SetValue_<T>(ref T target, T value, Expression<Func<T>> exp)
        {
            // The name comes from the expression body. A body that is not a property access throws
            // InvalidCastException rather than returning false.
            return SetValue_<T>(ref target, value, GetPropertyName_<T>(exp));
        }

        /// <summary>
        /// Sets a value to the targeted property and raises notification that the listed properties have changed.
        /// </summary>
        /// <typeparam name="TTarget">The target object type.</typeparam>
        /// <typeparam name="TTargetMember">The target member type.</typeparam>
        /// <param name="target">The target object.</param>
        /// <param name="targetMemberExpression">The expression evaluating to the target object's member.</param>
        /// <param name="value">The target value.</param>
        /// <param name="changedProperties">The properties to raise notification for.</param>
        /// <returns><see langword="true"/> if the value was changed; <see langword="false"/> if the expression is not a property or the value was already equal.</returns>
        /// <remarks>This only works for notifying changes to properties on the instance implementing <see cref="ProxyBase"/>.</remarks>
        protected bool SetValue_<TTarget, TTargetMember>(
            TTarget target, Expression<Func<TTarget, TTargetMember>> targetMemberExpression,
            TTargetMember value, params string[] changedProperties)
        {
            // A body that is not a member access, such as a method call or a boxing conversion,
            // returns false and sets nothing.
            if (!(targetMemberExpression.Body is MemberExpression memberExpression))
            {
                return false;
            }

            // Fields also parse as MemberExpression but are not PropertyInfo, so they return false
            // and are left unset.
            if (!(memberExpression.Member is PropertyInfo targetProperty))
            {
                return false;
            }

            if (object.Equals(targetProperty.GetValue(target), value))
            {
                return false;
            }

            // Events are raised on this proxy, not on the target. Any notifications the target
            // raises for itself are separate from these.
            targetProperty.SetValue(target, value);
            foreach (string changedProperty in changedProperties)
            {
                RaisePropertyChanged_(changedProperty);
            }

            return true;
        }

        /// <summary>
        /// Gets the property name from an expression.
        /// </summary>
        /// <typeparam name="TProxy">The proxy expression type.</typeparam>
        /// <typeparam name="TProperty">The property expression type.</typeparam>
        /// <param name="exp">The expression evaluating to the property name.</param>
        /// <returns>The property name.</returns>
        public static string GetPropertyName<TProxy, TProperty>(Expression<Func<TProxy, TProperty>> exp)
        {
            // Direct casts: a field access or a converted body throws InvalidCastException. For
            // example, p => p.Name yields "Name".
            MemberExpression memberExp = (MemberExpression)exp.Body;
            return ((PropertyInfo)memberExp.Member).Name;
        }

        /// <summary>
        /// Gets the property name from an expression.
        /// </summary>
        /// <typeparam name="TProperty">The property expression type.</typeparam>
        /// <param name="exp">The expression evaluating to the property name.</param>
        /// <returns>The property name.</returns>
        protected static string GetPropertyName_<TProperty>(Expression<Func<TProperty>> exp)
        {
            MemberExpression memberExp = (MemberExpression)exp.Body;
            return ((PropertyInfo)memberExp.Member).Name;
        }

        /// <summary>
        /// Raises the property changed event using the given property as the source.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="exp">The expression for the property causing the event.</param>
        protected static void RaisePropertyChanged_<TProperty>(
            Expression<Func<TProperty>> exp)
        {
            MemberExpression memberExpression = (MemberExpression)exp.Body;
            PropertyInfo propertyInfo = (PropertyInfo)memberExpression.Member;
            // Works only when the property is read directly off a constant, as in () => Prop
            // written inside a proxy, where the constant is the proxy itself. A captured local is
            // a field access on a closure and fails this cast.
            ConstantExpression constExpression = (ConstantExpression)memberExpression.Expression;
            ProxyBase session = (ProxyBase)constExpression.Value;
            session.RaisePropertyChanged_(propertyInfo.Name);
        }

        /// <summary>
        /// Raises the <see cref="INotifyPropertyChanged.PropertyChanged"/> event for the specified properties.
        /// </summary>
        /// <param name="properties">The properties to raise the event for.</param>
        protected void RaisePropertyChanged_(params string[] properties)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave it null.
            PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
            {
                foreach (string property in properties)
                {
                    // One event per name, in the order given. A null or empty name tells WPF
                    // bindings that all properties changed.
                    eh(this, new PropertyChangedEventArgs(property));
                }
            }
        }

        /// <summary>
        /// The event raised when a property has its state changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns whether there is at least one handler registered for the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <returns><see langword="true"/> if there are handlers; <see langword="false"/> otherwise.</returns>
        public bool IsPropertyChangedHandlerRegistered()
        {
            return this.PropertyChanged != null;
        }
    }
}
