/*
 * Stack panel that takes over bring-into-view requests from its descendants and scrolls the
 * enclosing ScrollViewer vertically itself, leaving a small margin around the item. OnInitialized
 * finds the ScrollContentPresenter above the panel and that presenter's ScrollOwner; without a
 * presenter, requests get default handling. The request handler works out a target offset, stores
 * it in m_previousYOffset and queues SetHorizontalScroll_ on the dispatcher, which applies it
 * later if it still differs from the viewer's offset. The constructor hooks the handler and
 * Dispose unhooks it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GuiClr.Utils;

using CA = System.Diagnostics.CodeAnalysis;

namespace GuiClr.Controls
{
    public class TreeViewItemsPanel
      : StackPanel
      , IDisposable
    {
        #region Construction

        public TreeViewItemsPanel()
        {
            RequestBringIntoView += OnRequestBringIntoView_;
        }

        #endregion // Construction

        #region Base class overrides

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Get the ScrollViewer
            m_scrollContentPresenter = ControlOps.FindParent<ScrollContentPresenter>(this, C => true);
            // FindParent is given a predicate that accepts any candidate; if none is found both
            // fields stay null and the handler leaves every request alone.
            if (m_scrollContentPresenter != null)
            {
                m_scrollViewer = m_scrollContentPresenter.ScrollOwner;
            }
        }

        #endregion // Base class overrides

        #region IDisposable Members

        public void Dispose()
        {
            RequestBringIntoView -= OnRequestBringIntoView_;
        }

        #endregion // IDisposable Members

        #region Private Members

        private void OnRequestBringIntoView_(object sender, RequestBringIntoViewEventArgs e)
        {
            if (m_scrollContentPresenter == null)
            {
                return;
            }

            // This will work even if we are inside virtualizingpanel
            e.Handled = true;

            // Get elements size and position relatively to the ScrollContentPresenter
            var childControl = e.TargetObject as UIElement;
            // TransformToAncestor fails when this panel is not an ancestor, so such targets stop
            // here, although the request is already marked handled at this point.
            if (childControl == null || !childControl.IsDescendantOf(this))
            {
                return;
            }

            Rect bounds = childControl.TransformToAncestor(this).TransformBounds(new Rect(childControl.RenderSize));
            // A zero-width target has no usable layout, so no scroll is attempted.
            if (bounds.Width == 0)
            {
                return;
            }

            // Check if bounds are inside the viewport
            if (bounds.Top < m_scrollContentPresenter.VerticalOffset)
            {
                // Item starts above the current offset: scroll so its top sits 3 pixels into
                // the viewport. For example, a top of 50 gives an offset of 47.
                m_previousYOffset = bounds.Top - mr_scrollOffsetAdjustment;
                // Queued so the scroll happens after this event completes; the queued call reads
                // m_previousYOffset when it runs, not when it is queued.
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(SetHorizontalScroll_));
            }
            else
            {
                double viewportBottom = m_scrollContentPresenter.ViewportHeight + m_scrollContentPresenter.VerticalOffset;
                if (bounds.Bottom > viewportBottom)
                {
                    // Item ends below the viewport: its bottom ends up 3 pixels above the lower
                    // edge. With Bottom 500 and a 200-pixel viewport the offset is 303, showing
                    // 303 to 503.
                    m_previousYOffset = bounds.Bottom - m_scrollContentPresenter.ViewportHeight + mr_scrollOffsetAdjustment;
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(SetHorizontalScroll_));
                }
                else
                {
                    // Already in view: storing the current offset makes any scroll still queued
                    // from an earlier request find nothing to change.
                    m_previousYOffset = m_scrollContentPresenter.VerticalOffset;
                }
            }
        }

        [CA.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
          Justification = "Invoked through the dispatcher")]
        private void SetHorizontalScroll_()
        {
            if (m_scrollViewer != null && m_scrollViewer.VerticalOffset != m_previousYOffset)
            {
                m_scrollViewer.ScrollToVerticalOffset(m_previousYOffset);
            }
        }

        /// <summary>
        /// Animates m_transform's Y toward -y over 200 ms, easing in and out equally and holding
        /// the end value; m_viewStart keeps the last target so asking for it again does nothing.
        /// </summary>
        private void AnimatedScroll_(double y)
        {
            if (m_viewStart == y)
            {
                return;
            }

            var animation = new DoubleAnimation(m_transform.Y, -y, new Duration(new TimeSpan(0, 0, 0, 0, 200)), FillBehavior.HoldEnd)
            {
                AccelerationRatio = 0.5,
                DecelerationRatio = 0.5
            };
            m_transform.BeginAnimation(TranslateTransform.YProperty, animation);
            m_viewStart = y;
        }

        // Scroll position was sometimes being stored after a directly-selected item was at the bottom or very top.
        //  - This allows us to keep our item comfortably in view.
        private static readonly double mr_scrollOffsetAdjustment = 3;

        private double m_previousYOffset;
        private ScrollViewer m_scrollViewer;
        private ScrollContentPresenter m_scrollContentPresenter;

        private readonly TranslateTransform m_transform = new TranslateTransform();
        private double m_viewStart;
        #endregion // Private Members
    }
}
