/*
 * Product key list control that forwards every executed Paste command to a bindable command. After
 * each change to the list, it scrolls to the last entry and focuses that entry's key text box with
 * the caret at the end.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for ProductKeyEntryControl.xaml
    /// </summary>
    public partial class ProductKeyEntryControl : UserControl
    {
        /// <summary>
        /// The property is registered under the name "MultiPasteHandler", so XAML binds by that
        /// name.
        /// </summary>
        public static readonly DependencyProperty MultiPasteProperty =
            DependencyProperty.Register("MultiPasteHandler", typeof(ICommand), typeof(ProductKeyEntryControl));

        public ICommand MultiPasteHandler
        {
            get { return (ICommand)GetValue(MultiPasteProperty); }

            set { SetValue(MultiPasteProperty, value); }
        }

        public ProductKeyEntryControl()
        {
            InitializeComponent();
            // Passing true also delivers commands already handled by child controls, so a Paste
            // handled inside a key text box still reaches OnPasteExecuted.
            AddHandler(CommandManager.ExecutedEvent, new ExecutedRoutedEventHandler(OnPasteExecuted), true);

            ((INotifyCollectionChanged)ProductKeyList.Items).CollectionChanged += OnCollectionChanged_;
        }

        /// <summary>
        /// Only Paste is forwarded, with a null parameter, and the routed event is left unhandled.
        /// </summary>
        private void OnPasteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command != ApplicationCommands.Paste) return;

            MultiPasteHandler.Execute(null);
        }

        private void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (ProductKeyList.Items.Count == 0) return;

            // Deferred to Input priority so that the new item's container can be generated first;
            // the count is checked again because the list may be empty by then.
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (ProductKeyList.Items.Count == 0) return;
                var lastItem = ProductKeyList.Items[ProductKeyList.Items.Count - 1];
                ProductKeyList.ScrollIntoView(lastItem);

                // Each lookup can come back empty if the container or template is not yet
                // realized, and the focus step is then skipped.
                var container = ProductKeyList.ItemContainerGenerator.ContainerFromIndex(ProductKeyList.Items.Count - 1) as ListBoxItem;
                if (container == null) return;
                var presenter = FindVisualChild<ContentPresenter>(container);
                if (presenter == null) return;
                var keyBox = presenter.ContentTemplate.FindName("ProductKeyTextBox", presenter) as ProductKeyTextBox;
                if (keyBox == null) return;
                keyBox.Focus();
                keyBox.CaretIndex = keyBox.Text == null ? 0 : keyBox.Text.Length;
            }), System.Windows.Threading.DispatcherPriority.Input, null);
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// match of type T, or null when none is found.
        /// </summary>
        private T FindVisualChild<T>(DependencyObject obj)
            where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is T)
                {
                    return (T)child;
                }

                T childOfChild = FindVisualChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }
            return null;
        }
    }
}
