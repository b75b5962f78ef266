namespace GuiClr.Controls
{   
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// A short, easy-to-use transition panel with a sliding effect
    /// </summary>
    public class SlidePanel : Panel
    {            
        /// <summary>
        /// Set a uniform width to all contained panels
        /// This way their width will be predictable
        /// </summary>
        public static readonly DependencyProperty PaddingProperty =
            DependencyProperty.Register("Padding",
            typeof(int), typeof(SlidePanel), new UIPropertyMetadata (0));

        // Create a custom routed event by first registering a RoutedEventID.

        /// <summary>
        /// Signals that we are switching to the next panel
        /// </summary>
        public static readonly RoutedEvent NextPanelEvent =
            EventManager.RegisterRoutedEvent("NextPanel", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(SlidePanel));

        /// <summary>
        /// Signals that we are switching to the previous panel
        /// </summary>
        public static readonly RoutedEvent PreviousPanelEvent =
            EventManager.RegisterRoutedEvent("PreviousPanel", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(SlidePanel));

        /// <summary>
        /// Signals that we want to return to the original panel
        /// </summary>
        public static readonly RoutedEvent ResetSliderEvent =
            EventManager.RegisterRoutedEvent("ResetSlider", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(SlidePanel));

        /// <summary>
        /// If we want to change panels from the code, and not from the user's clicks, we
        /// create a Comnmand. It has 2 major advantages: no need to have anything in the XAML
        /// to trigger it and can be accesed trough data bindings
        /// </summary>
        public static readonly RoutedCommand NextPanelCommand = new RoutedCommand("NextPanelCommand", typeof(SlidePanel));

        /// <summary>
        /// If we want to change panels from the code, and not from the user's clicks, we
        /// create a Comnmand. It has 2 major advantages: no need to have anything in the XAML
        /// to trigger it and can be accesed trough data bindings
        /// </summary>
        public static readonly RoutedCommand PreviousPanelCommand = new RoutedCommand("PreviousPanelCommand", typeof(SlidePanel));

        /// <summary>
        /// If we want to change panels from the code, and not from the user's clicks, we
        /// create a Comnmand. It has 2 major advantages: no need to have anything in the XAML
        /// to trigger it and can be accesed trough data bindings
        /// </summary>
        public static readonly RoutedCommand ResetPanelCommand = new RoutedCommand("ResetPanelCommand", typeof(SlidePanel));

        private DoubleAnimation m_currentAnimation;
        private Boolean m_bIsAnimating;
        private double m_previousWidth;

        /// <summary>
        /// Keeps the current state of the panel. Index of the displayed panel
        /// </summary>
        private int m_currentOffset;

        /// <summary>
        /// The only way to force WPF to relayout and change
        /// its render size when we add and remove panels
        /// </summary>
        private TranslateTransform m_transform = new TranslateTransform();

        /// <summary>
        /// Constructor! <=> You kan't construct basic WPF controls without a constructor...
        /// </summary>
        public SlidePanel()
        {
            // The panel moves as a whole through this translation; children never change position
            // to show another page.
            RenderTransform = m_transform;

            //These are the public HandlRoutedEvents... easy to access and easy to use as well
            NextPanel += OnNextPanel_;
            PreviousPanel += OnPreviousPanel_;
            ResetSlider += OnResetSlider_;

            //We create the commands here, so they are unavailable to others
            var nextPanelCommandBinding = new CommandBinding(NextPanelCommand, NextPanelCommandExecuted_, CanExecuteRoutedEventHandler_);
            var previousPanelCommandBinding = new CommandBinding(PreviousPanelCommand, PreviousPanelCommandExecuted_, CanExecuteRoutedEventHandler_);
            var resetPanelCommandBinding = new CommandBinding(ResetPanelCommand, ResetPanelCommandExecuted_, CanExecuteRoutedEventHandler_);

            CommandBindings.Add(nextPanelCommandBinding);
            CommandBindings.Add(previousPanelCommandBinding);
            CommandBindings.Add(resetPanelCommandBinding);
        }

        // Provide CLR accessors for the event
        /// <summary>
        /// CLR access to the custom routedEvent
        /// </summary>
        public event RoutedEventHandler NextPanel
        {
            add { AddHandler(NextPanelEvent, value); }
            remove { RemoveHandler(NextPanelEvent, value); }
        }

        /// <summary>
        /// CLR access to the custom routedEvent
        /// </summary>
        public event RoutedEventHandler PreviousPanel
        {
            add { AddHandler(PreviousPanelEvent, value); }
            remove { RemoveHandler(PreviousPanelEvent, value); }
        }

        /// <summary>
        /// CLR access to the custom routedEvent
        /// </summary>
        public event RoutedEventHandler ResetSlider
        {
            add { AddHandler(ResetSliderEvent, value); }
            remove { RemoveHandler(ResetSliderEvent, value); }
        }

        /// <summary>
        /// Padding between children in pixels
        /// </summary>
        public int ChildPadding
        {
            get { return (int)GetValue(PaddingProperty); }
            set
            {
                SetValue(PaddingProperty, value);
            }
        }

        /// <summary>
        /// Switch to the panel on the right, if is available
        /// </summary>
        public void Next()
        {
            Scroll_(m_currentOffset + 1);
        }

        /// <summary>
        /// Switch to the panel on the left, if is available
        /// </summary>
        public void Previous()
        {
            Scroll_(m_currentOffset - 1);
        }

        /// <summary>
        /// Return to the original panel
        /// </summary>
        public void Reset()
        {
            Scroll_(0);
        }

        /// <summary>
        /// First pass of the 2 passes measure/render process. Ask all the children
        /// how much space they would like to have
        /// </summary>
        /// <param name="availableSize">The total space available for all children</param>
        /// <returns>Total desired size</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // An empty panel asks for everything it is offered, and nothing along an unbounded side.
            if (Children.Count == 0)
                return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width,
                    double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);

            Size maxSize = new Size();

            //We need to calculate only the total size. They will get the available size as total
            //when their actual render happens
            foreach (UIElement child in Children)
            {
                // Every child gets the whole available size, matching the arrange pass where each
                // takes the full panel size.
                child.Measure(availableSize);
                maxSize.Height = Math.Max(child.DesiredSize.Height, maxSize.Height);
                maxSize.Width = Math.Max(child.DesiredSize.Width, maxSize.Width);
            }

            return maxSize;
        }

        /// <summary>
        /// Second pass of the 2 passes measure/render process.Invitation to kids to render
        /// themselves. They usually render themselves as big as possible, and pass small
        /// rendering to WPF that will do the actual rendering. Governed by the widest and
        /// tallest size specified in Children collection
        /// </summary>
        /// <param name="finalSize">The final confirmed size ready for painting</param>
        /// <returns>Desired size</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            double acumul = 0.0f;
            //Renders all childs, one next to the other, the size exactly the available rezolution
            //with the generosity of the parent
            foreach (UIElement e in Children)
            {
                e.Arrange(new Rect(
                    new Point(acumul, 0),
                    new Size(finalSize.Width,
                        finalSize.Height)));
                 // Children are placed side by side, each as wide as the panel, with ChildPadding
                 // between them.
                 acumul += finalSize.Width + ChildPadding;
            }

            // After a resize, each earlier page grew by the width change, so the shown page
            // drifted by that change times the page index; going from 400 to 500 wide on page 2
            // moves X by a further -200.
            if (m_currentOffset != 0 && !m_bIsAnimating)
            {
                double sizeAdjust = (finalSize.Width - m_previousWidth) * m_currentOffset;
                // A new transform replaces the old one rather than changing X in place, since the
                // old one may still hold an animation.
                m_transform = new TranslateTransform(m_transform.X - sizeAdjust, m_transform. Y);
                RenderTransform = m_transform; //WPF is clever enough to know we are changing the item's content
            }

            // The width is always recorded, so the next arrange corrects only for the change since
            // this one.
            m_previousWidth = finalSize.Width; //Whatever, no performances are lost with this...
            return finalSize;
        }

        /// <summary>
        /// Scrolls the view so that the targiet panel is displayed
        /// </summary>
        /// <param name="panelIndex">The target panel's index</param>
        private void Scroll_(int panelIndex)
        {
            // Out-of-range targets are ignored, so Next on the last page and Previous on the first
            // do nothing.
            if (panelIndex < 0 || (panelIndex + 1) > Children.Count)
                return;

            // Scrolling to the page already shown starts no animation and leaves the animating
            // flag untouched.
            if (panelIndex == m_currentOffset)
                return;

            // Each page sits one full width plus ChildPadding further right, so page 2 at width
            // 400 and padding 10 needs a shift of 2 * 410 = 820.
            double distance = panelIndex * (RenderSize.Width + ChildPadding);
            var da = new DoubleAnimation(
                m_transform.X,
                -distance,
                new Duration(new TimeSpan(0, 0, 0, 0, 200)), // 200 ms
                FillBehavior.Stop);

            da.AccelerationRatio = 0.5;
            da.DecelerationRatio = 0.5;

            da.Completed += OnAnimationCompleted_;

            // The field lets the completion handler unhook itself; a scroll started mid-animation
            // replaces it, so the earlier animation's handler stays attached.
            m_currentAnimation = da; //Keep a copy for the completed event
            // While this flag is set, ArrangeOverride skips its resize correction so it does not
            // fight the running animation.
            m_bIsAnimating = true;

            // The static value is set before the animation starts; FillBehavior.Stop then drops
            // the animated value on completion and X stays at -distance without a jump.
            m_transform.X = -distance;
            m_transform.BeginAnimation(TranslateTransform.XProperty, da);

            // The offset is updated only after the animation is started, and only for accepted
            // targets.
            m_currentOffset = panelIndex;
        }

        /// <summary>
        /// Marks the end of the animation so that we can relayout the panels to fit
        /// the current window size
        /// </summary>
        /// <param name="sender">The animation completed</param>
        /// <param name="args"></param>
        private void OnAnimationCompleted_(object sender, EventArgs args)
        {
            m_bIsAnimating = false;
            // Unhooking here keeps the animation from holding a reference to this panel.
            m_currentAnimation.Completed -= OnAnimationCompleted_;
        }

        /// <summary>
        /// Muches the routedEvent NextPanel takes
        /// </summary>
        /// <param name="sender">The object the event was raised at</param>
        /// <param name="e">Event's arguments</param>
        private void OnNextPanel_(object sender, RoutedEventArgs e)
        {
            Next();
        }

        /// <summary>
        /// Muches the routedEvent PreviousPanel takes
        /// </summary>
        /// <param name="sender">The object the event was raised at</param>
        /// <param name="e">Event's arguments</param>
        private void OnPreviousPanel_(object sender, RoutedEventArgs e)
        {
            Previous();
        }

        /// <summary>
        /// Muches the routedEvent ResetSlider takes
        /// </summary>
        /// <param name="sender">The object the event was raised at</param>
        /// <param name="e">Event's arguments</param>
        private void OnResetSlider_(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Muches the routedCommand NextPanelCommand takes
        /// </summary>
        /// <param name="sender">The object the command was raised at</param>
        /// <param name="e">Command's arguments</param>
        private void NextPanelCommandExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Next();
        }

        /// <summary>
        /// Muches the routedCommand PreviousPanelCommand takes
        /// </summary>
        /// <param name="sender">The object the command was raised at</param>
        /// <param name="e">Command's arguments</param>
        private void PreviousPanelCommandExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Previous();
        }

        /// <summary>
        /// Muches the routedCommand ResetPanelCommand takes
        /// </summary>
        /// <param name="sender">The object the command was raised at</param>
        /// <param name="e">Command's arguments</param>
        private void ResetPanelCommandExecuted_(object sender, ExecutedRoutedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Called for each command to help the framework determine if each command is valid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CanExecuteRoutedEventHandler_(object sender, CanExecuteRoutedEventArgs e)
        {
            // Commands are always enabled; out-of-range moves are filtered inside Scroll_.
            e.CanExecute = true;
        }
    }
}
