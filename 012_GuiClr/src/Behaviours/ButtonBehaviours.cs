/*
 * Lets markup attach two commands to a Button through the PressedCommand and ReleasedCommand
 * attached properties: one runs when a mouse button goes down on it, the other when a button comes
 * up. Setting either property to a non-null command subscribes a shared static handler to the
 * button's left- and right-button events, and setting it back to null unsubscribes. The handlers
 * read the command from the button when the event arrives, so a replaced command takes effect
 * without resubscribing. Each runs its command with a null parameter, and only when
 * CanExecute(null) allows it. Pressed and released commands are independent and may both be set.
 */
using System.Windows;
using GuiClr.Controls;
using Button = System.Windows.Controls.Button;

namespace GuiClr.Behaviours
{
  public class ButtonBehaviours
  {
    /// <summary>
    /// Can be set on any DependencyObject, but only a Button gets handlers; on other objects the
    /// value is stored and never used.
    /// </summary>
    public static readonly DependencyProperty PressedCommandProperty = DependencyProperty.RegisterAttached(
        "PressedCommand",
        typeof(Command),
        typeof(ButtonBehaviours),
        new UIPropertyMetadata(null, OnPressedCommandPropertyChanged_));

    public static Command GetPressedCommand(DependencyObject obj)
    {
      return (Command)obj.GetValue(PressedCommandProperty);
    }

    public static void SetPressedCommand(DependencyObject obj, Command value)
    {
      obj.SetValue(PressedCommandProperty, value);
    }

    static void OnPressedCommandPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      if (!(obj is Button button))
        return;

      // Removing before adding keeps a single handler when one non-null command replaces another,
      // so the command runs once per press.
      if (args.NewValue == null)
      {
        button.PreviewMouseLeftButtonDown -= OnButtonCommandMouseDown_;
        button.MouseRightButtonDown -= OnButtonCommandMouseDown_;
      }
      else
      {
        button.PreviewMouseLeftButtonDown -= OnButtonCommandMouseDown_;
        button.MouseRightButtonDown -= OnButtonCommandMouseDown_;
        // The left button uses the tunneling Preview event because Button marks the bubbling
        // left-button-down as handled itself; the right-button event is not handled by Button, so
        // the bubbling event is enough.
        button.PreviewMouseLeftButtonDown += OnButtonCommandMouseDown_;
        button.MouseRightButtonDown += OnButtonCommandMouseDown_;
      }
    }

    public static readonly DependencyProperty ReleasedCommandProperty = DependencyProperty.RegisterAttached(
        "ReleasedCommand",
        typeof(Command),
        typeof(ButtonBehaviours),
        new UIPropertyMetadata(null, OnReleasedCommandPropertyChanged_));

    public static Command GetReleasedCommand(DependencyObject obj)
    {
      return (Command)obj.GetValue(ReleasedCommandProperty);
    }

    public static void SetReleasedCommand(DependencyObject obj, Command value)
    {
      obj.SetValue(ReleasedCommandProperty, value);
    }

    static void OnReleasedCommandPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      if (!(obj is Button button))
        return;

      //we will call the delegate on mouse up only, for button to work 
      //in the same way like when specifying command for it
      if (args.NewValue == null)
      {
        button.PreviewMouseLeftButtonUp -= OnButtonCommandMouseUp_;
        button.MouseRightButtonUp -= OnButtonCommandMouseUp_;
      }
      else
      {
        button.PreviewMouseLeftButtonUp -= OnButtonCommandMouseUp_;
        button.MouseRightButtonUp -= OnButtonCommandMouseUp_;
        // As with pressing, Button handles the bubbling left-button-up itself, so only the Preview
        // variant reliably reaches this handler for the left button.
        button.PreviewMouseLeftButtonUp += OnButtonCommandMouseUp_;
        button.MouseRightButtonUp += OnButtonCommandMouseUp_;
      }
    }

    /// <summary>
    /// Subscribed only while PressedCommand is non-null, so the command read here is expected to be
    /// set; the MouseEventArgs parameter accepts the MouseButtonEventArgs these events raise.
    /// </summary>
    private static void OnButtonCommandMouseDown_(object sender, System.Windows.Input.MouseEventArgs args)
    {
      if (sender is Button butt)
      {
        Command cmd = GetPressedCommand(butt);
        if (cmd.CanExecute(null))
          cmd.Execute(null);
      }
    }

    private static void OnButtonCommandMouseUp_(object sender, System.Windows.Input.MouseEventArgs args)
    {
      if (sender is Button butt)
      {
        Command cmd = GetReleasedCommand(butt);
        if (cmd.CanExecute(null))
          cmd.Execute(null);
      }
    }
  }
}
