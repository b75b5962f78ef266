/*
 * Lets markup bind commands that receive both the element and the event arguments to six mouse
 * events of a FrameworkElement: enter, leave, left button down and up, tunneling mouse down, and
 * move. Each attached property has a change callback that keeps exactly one static handler
 * subscribed on the element. That handler reads the property when the event arrives and passes the
 * element and the event args to Execute. Handlers stay subscribed after a property is cleared, and
 * a null command then makes them do nothing. Objects that are not FrameworkElements store the
 * value without any subscription.
 */
using System.Windows;
using System.Windows.Input;
using GuiClr.Commands;

namespace GuiClr.Behaviours
{
  public static class MouseBehaviorWithArguments
  {
    /// <summary>
    /// The command receives the element as its first argument and the MouseEventArgs as its second.
    /// </summary>
    public static readonly DependencyProperty MouseEnterProperty = DependencyProperty.RegisterAttached(
        "MouseEnter",
        typeof(IDelegateCommand<FrameworkElement, MouseEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, MouseEnterChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseEventArgs> GetMouseEnter(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseEventArgs>)obj.GetValue(MouseEnterProperty);
    }

    public static void SetMouseEnter(DependencyObject obj, IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(MouseEnterProperty, value);
    }

    /// <summary>
    /// Subscribes on every change, including a change to null; any earlier subscription is removed
    /// first, so the command runs once per event.
    /// </summary>
    static void MouseEnterChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        element.MouseEnter -= OnMouseEnter_;
        element.MouseEnter += OnMouseEnter_;
      }
    }

    /// <summary>
    /// Shared by every element that uses MouseEnter; sender identifies whose command to run.
    /// </summary>
    static void OnMouseEnter_(object sender, MouseEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        var command = GetMouseEnter(element);
        // No CanExecute check is made: the command runs on every matching event while it is set.
        command?.Execute(element, e);
      }
    }

    public static readonly DependencyProperty MouseLeaveProperty = DependencyProperty.RegisterAttached(
        "MouseLeave",
        typeof(IDelegateCommand<FrameworkElement, MouseEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, MouseLeaveChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseEventArgs> GetMouseLeave(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseEventArgs>)obj.GetValue(MouseLeaveProperty);
    }

    public static void SetMouseLeave(DependencyObject obj, IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(MouseLeaveProperty, value);
    }

    static void MouseLeaveChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      // Targets that are not FrameworkElements fall through here with no subscription, so a
      // command stored on them never runs.
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        element.MouseLeave -= OnMouseLeave_;
        element.MouseLeave += OnMouseLeave_;
      }
    }

    static void OnMouseLeave_(object sender, MouseEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        var command = GetMouseLeave(element);
        command?.Execute(element, e);
      }
    }

    /// <summary>
    /// Typed with MouseButtonEventArgs, so the command also sees ChangedButton, ButtonState and
    /// ClickCount.
    /// </summary>
    public static readonly DependencyProperty MouseLeftButtonDownProperty = DependencyProperty.RegisterAttached(
        "MouseLeftButtonDown",
        typeof(IDelegateCommand<FrameworkElement, MouseButtonEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, MouseLeftButtonDownChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseButtonEventArgs> GetMouseLeftButtonDown(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseButtonEventArgs>)obj.GetValue(MouseLeftButtonDownProperty);
    }

    public static void SetMouseLeftButtonDown(DependencyObject obj,
        IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(MouseLeftButtonDownProperty, value);
    }

    static void MouseLeftButtonDownChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        element.MouseLeftButtonDown -= OnMouseLeftButtonDown_;
        // MouseLeftButtonDown bubbles, so if a child or the element marks it handled first, this
        // handler is not called.
        element.MouseLeftButtonDown += OnMouseLeftButtonDown_;
      }
    }

    static void OnMouseLeftButtonDown_(object sender, MouseButtonEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        var command = GetMouseLeftButtonDown(element);
        command?.Execute(element, e);
      }
    }

    public static readonly DependencyProperty MouseLeftButtonUpProperty = DependencyProperty.RegisterAttached(
        "MouseLeftButtonUp",
        typeof(IDelegateCommand<FrameworkElement, MouseButtonEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, MouseLeftButtonUpChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseButtonEventArgs> GetMouseLeftButtonUp(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseButtonEventArgs>)obj.GetValue(MouseLeftButtonUpProperty);
    }

    public static void SetMouseLeftButtonUp(DependencyObject obj,
        IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(MouseLeftButtonUpProperty, value);
    }

    static void MouseLeftButtonUpChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        // Setting a new command reuses this handler, because the command is looked up only when
        // the button is released.
        element.MouseLeftButtonUp -= OnMouseLeftButtonUp_;
        element.MouseLeftButtonUp += OnMouseLeftButtonUp_;
      }
    }

    static void OnMouseLeftButtonUp_(object sender, MouseButtonEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        var command = GetMouseLeftButtonUp(element);
        command?.Execute(element, e);
      }
    }

    /// <summary>
    /// PreviewMouseDown tunnels from the root down to the source and fires for every mouse button,
    /// so this command runs before descendants and before the element's bubbling handlers see the
    /// press.
    /// </summary>
    public static readonly DependencyProperty PreviewMouseDownProperty = DependencyProperty.RegisterAttached(
        "PreviewMouseDown",
        typeof(IDelegateCommand<FrameworkElement, MouseButtonEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, PreviewMouseDownChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseButtonEventArgs> GetPreviewMouseDown(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseButtonEventArgs>)obj.GetValue(PreviewMouseDownProperty);
    }

    public static void SetPreviewMouseDown(DependencyObject obj,
        IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(PreviewMouseDownProperty, value);
    }

    static void PreviewMouseDownChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        element.PreviewMouseDown -= OnPreviewMouseDown_;
        element.PreviewMouseDown += OnPreviewMouseDown_;
      }
    }

    static void OnPreviewMouseDown_(object sender, MouseButtonEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        var command = GetPreviewMouseDown(element);
        // Execute receives the MouseButtonEventArgs, so the command can check ChangedButton to
        // tell buttons apart; setting Handled on it also stops the paired bubbling MouseDown.
        command?.Execute(element, e);
      }
    }

    /// <summary>
    /// MouseMove fires for each reported pointer movement over the element, so the command runs
    /// many times during a single gesture.
    /// </summary>
    public static readonly DependencyProperty MouseMoveProperty = DependencyProperty.RegisterAttached(
        "MouseMove",
        typeof(IDelegateCommand<FrameworkElement, MouseEventArgs>),
        typeof(MouseBehaviorWithArguments),
        new UIPropertyMetadata(null, MouseMoveChanged_)
    );

    public static IDelegateCommand<FrameworkElement, MouseEventArgs> GetMouseMove(DependencyObject obj)
    {
      return (IDelegateCommand<FrameworkElement, MouseEventArgs>)obj.GetValue(MouseMoveProperty);
    }

    public static void SetMouseMove(DependencyObject obj, IDelegateCommand<FrameworkElement, MouseEventArgs> value)
    {
      obj.SetValue(MouseMoveProperty, value);
    }

    static void MouseMoveChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      FrameworkElement element = obj as FrameworkElement;
      if (element != null)
      {
        element.MouseMove -= MouseMove_;
        element.MouseMove += MouseMove_;
      }
    }

    static void MouseMove_(object sender, MouseEventArgs e)
    {
      FrameworkElement element = sender as FrameworkElement;
      if (element != null)
      {
        // The current MouseMove value is read here, so changing the command during a drag affects
        // the next movement event.
        var command = GetMouseMove(element);
        command?.Execute(element, e);
      }
    }
  }
}
