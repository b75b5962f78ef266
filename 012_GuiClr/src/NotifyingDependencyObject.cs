using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;

namespace GuiClr
{
  public class NotifyingDependencyObject : DependencyObject, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected bool SetValue_<T>(ref T target, T value, params string[] changedProperties)
    {
      // The static Equals is null-safe and uses the type's own Equals. An equal value leaves the
      // field untouched, raises nothing and returns false.
      if (Equals(target, value))
      {
        return false;
      }

      target = value;
      // Events are raised after assignment, so handlers read the new value. Each listed name
      // raises its own event.
      foreach (var prop in changedProperties)
      {
        RaisePropertyChanged_(prop);
      }
      return true;
    }

    // alternative version, takes names from lambda/expression
    protected bool SetValue_<T>(ref T target, T value, Expression<Func<T>> exp)
    {
      return SetValue_(ref target, value, GetPropertyName_(exp));
    }

    // Utility property name routine to be used by derived classes.
    public static string GetPropertyName<TProxy, TProperty>(Expression<Func<TProxy, TProperty>> exp)
    {
      // The body must be a plain property access such as x => x.Name. Any other shape throws on
      // the casts.
      var me = (MemberExpression)exp.Body;
      return ((PropertyInfo)me.Member).Name;
    }

    // Utility property name routine to be used by derived classes.
    protected static string GetPropertyName_<TProperty>(Expression<Func<TProperty>> exp)
    {
      var me = (MemberExpression)exp.Body;
      return ((PropertyInfo)me.Member).Name;
    }

    // Utility event invocation routine to be used by derived classes.
    protected static void RaisePropertyChanged_<TProperty>(Expression<Func<TProperty>> exp)
    {
      var me = (MemberExpression)exp.Body;
      var property = (PropertyInfo)me.Member;
      // Only a lambda reading a property straight off an instance, such as () => Text, carries
      // that instance as a constant. Other shapes throw on the cast.
      var obj = (NotifyingDependencyObject)((ConstantExpression)me.Expression).Value;
      obj.RaisePropertyChanged_(property.Name);
    }

    // Utility event invocation routine to be used by derived classes.
    protected void RaisePropertyChanged_(params string[] properties)
    {
      // Copying to a local means an unsubscribe between the check and the call cannot make it
      // null.
      var handler = PropertyChanged;
      if (handler != null)
      {
        foreach (string prop in properties)
        {
          handler(this, new PropertyChangedEventArgs(prop));
        }
      }
    }
  }
}
