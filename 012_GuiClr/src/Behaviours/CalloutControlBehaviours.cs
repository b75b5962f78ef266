/*
 * Forwards a Thumb's drag movement to a command. Setting DragCommand subscribes to DragDelta and
 * clearing it unsubscribes. Each DragDelta runs the current command with the DragDeltaEventArgs as
 * its parameter, so the command receives the horizontal and vertical change.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
  public class CalloutControlBehaviours
  {
    public static readonly DependencyProperty DragCommandProperty = DependencyProperty.RegisterAttached(
        "DragCommand",
        typeof(ICommand),
        typeof(CalloutControlBehaviours),
        new UIPropertyMetadata(null, OnDragCommandChanged_));

    public static ICommand GetDragCommand(DependencyObject obj)
    {
      return (ICommand)obj.GetValue(DragCommandProperty);
    }

    public static void SetDragCommand(DependencyObject obj, ICommand value)
    {
      obj.SetValue(DragCommandProperty, value);
    }

    static void OnDragCommandChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      StartStopDragMonitoring_(obj, args.NewValue != null, args.OldValue != null);
    }

    private static void StartStopDragMonitoring_(DependencyObject obj, bool bNewValue, bool bOldValue)
    {
      if (!(obj is Thumb))
        return;

      // Only a switch between null and non-null changes the subscription; swapping one command for
      // another keeps the single existing handler, which reads the new command at drag time.
      if (bOldValue == bNewValue)
        return;

      Thumb thumb = obj as Thumb;
      if (bNewValue)
        thumb.DragDelta += OnDragDelta_;
      else
        thumb.DragDelta -= OnDragDelta_;
    }

    private static void OnDragDelta_(object sender, DragDeltaEventArgs e)
    {
      if (!(sender is Thumb))
        return;

      ICommand cmd = GetDragCommand(sender as Thumb);
      // Runs on every drag step without a CanExecute check.
      cmd?.Execute(e);
    }
  }
}
