using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace GuiClr.App.Behaviors
{
    /// <summary>
    /// Runs Command with CommandParameter when the element is double-clicked, while the behavior
    /// is enabled.
    /// </summary>
    public class DoubleClick_Behavior : Behavior<Control>
    {
        public static readonly DependencyProperty BehaviorEnabledProperty =
            DependencyProperty.Register("BehaviorEnabled", typeof(bool), typeof(DoubleClick_Behavior), new PropertyMetadata(true));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(DoubleClick_Behavior), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(DoubleClick_Behavior), new PropertyMetadata(null));

        public bool BehaviorEnabled
        {
            get { return (bool)GetValue(BehaviorEnabledProperty); }
            set { SetValue(BehaviorEnabledProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        protected override void OnAttached()
        {
            AssociatedObject.MouseDoubleClick += OnMouseDoubleClick_;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseDoubleClick -= OnMouseDoubleClick_;
        }

        private void OnMouseDoubleClick_(object sender, MouseButtonEventArgs e)
        {
            if (BehaviorEnabled && Command != null && Command.CanExecute(CommandParameter))
                Command.Execute(CommandParameter);
        }
    }

    /// <summary>
    /// Starts the search of the view model it is given (its command) when the list is
    /// double-clicked.
    /// </summary>
    public class DoubleClick_SearchVmBehavior : Behavior<Control>
    {
        public static readonly DependencyProperty SearchViewModelProperty =
            DependencyProperty.Register("SearchViewModel", typeof(object), typeof(DoubleClick_SearchVmBehavior), new PropertyMetadata(null));

        public object SearchViewModel
        {
            get { return GetValue(SearchViewModelProperty); }
            set { SetValue(SearchViewModelProperty, value); }
        }

        protected override void OnAttached()
        {
            AssociatedObject.MouseDoubleClick += OnMouseDoubleClick_;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.MouseDoubleClick -= OnMouseDoubleClick_;
        }

        private void OnMouseDoubleClick_(object sender, MouseButtonEventArgs e)
        {
            if (SearchViewModel is ICommand search && search.CanExecute(null))
                search.Execute(null);
        }
    }

    /// <summary>
    /// Makes the element a focus scope of its own, so keyboard focus inside it (for screen
    /// readers and tabbing) is kept apart from the rest of the window.
    /// </summary>
    public class a11yFocusScope : Behavior<FrameworkElement>
    {
        protected override void OnAttached()
        {
            FocusManager.SetIsFocusScope(AssociatedObject, true);
        }
    }
}
