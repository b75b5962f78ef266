using System;
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// Builds attached ICommand properties that run their command when a routed event reaches
    /// the element they are set on; the event args are the command parameter.
    /// </summary>
    public static class EventBehaviourFactory
    {
        public static DependencyProperty CreateCommandExecutionEventBehaviour(RoutedEvent routedEvent, string propertyName, Type ownerType)
        {
            DependencyProperty property = null;
            RoutedEventHandler handler = (sender, args) =>
            {
                var command = ((DependencyObject)sender).GetValue(property) as ICommand;
                if (command != null && command.CanExecute(args))
                    command.Execute(args);
            };

            // The handler is added when a command is first set and removed when it is cleared.
            property = DependencyProperty.RegisterAttached(propertyName, typeof(ICommand), ownerType,
                new PropertyMetadata(null, (obj, e) =>
                {
                    var element = obj as UIElement;
                    if (element == null)
                        return;
                    if (e.OldValue == null && e.NewValue != null)
                        element.AddHandler(routedEvent, handler);
                    else if (e.OldValue != null && e.NewValue == null)
                        element.RemoveHandler(routedEvent, handler);
                }));
            return property;
        }
    }
}
