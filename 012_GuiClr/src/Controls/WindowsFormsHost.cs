/*
 * WindowsFormsHost that keeps its WPF size limits in line with a MinMaxSizeNotifyControl child and
 * copies its own visibility onto that child. When Child changes, the size handlers move from the
 * old child to the new one and the bounds are recomputed. Later minimum or maximum size events
 * recompute them again. Any other kind of child, or none, leaves the host unconstrained.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Utils;
using GuiClr.Base.Controls;

namespace GuiClr.Controls
{
    public class WindowsFormsHost : System.Windows.Forms.Integration.WindowsFormsHost
    {
        //------------------------------------------------------------------
        #region Construction

        public WindowsFormsHost()
        {
            // These handlers are attached in the constructor so that a child assigned at any later
            // point is picked up.
            ChildChanged += OnChildChanged_;
            IsVisibleChanged += OnIsVisibleChanged_;
        }

        #endregion //Construction

        //------------------------------------------------------------------
        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Clearing Child raises ChildChanged, which unhooks the size handlers and resets
                // the bounds to their defaults.
                Child = null;
                m_child = null;
            }
        }

        #endregion // IDisposable

        //------------------------------------------------------------------
        #region Implementation

        private void OnChildChanged_(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {
            // Remove event handlers from previous child
            if (e.PreviousChild != null && e.PreviousChild is MinMaxSizeNotifyControl)
            {
                // The type test above makes this cast succeed. Only the handlers this class
                // attached are removed.
                MinMaxSizeNotifyControl prevMinMaxSizeControl = (MinMaxSizeNotifyControl)e.PreviousChild;
                prevMinMaxSizeControl.MinimumSizeChanged -= OnMinSizeChanged_;
                prevMinMaxSizeControl.MaximumSizeChanged -= OnMaxSizeChanged_;
            }

            // Only MinMaxSizeNotifyControl children are tracked; any other child leaves m_child
            // null and the bounds unconstrained.
            m_child = Child as MinMaxSizeNotifyControl;
            if (m_child != null)
            {
                m_child.MinimumSizeChanged += OnMinSizeChanged_;
                m_child.MaximumSizeChanged += OnMaxSizeChanged_;
                // A new child takes the host's current visibility at once, because
                // IsVisibleChanged only reports later changes.
                m_child.Visible = IsVisible;
            }

            // This runs for every child change, including a change to null, so the bounds never
            // keep a removed child's limits.
            UpdateBounds_();
        }

        private void UpdateBounds_()
        {
            if (m_child == null)
            {
                // With no tracked child, the minimum is zero and the maximum is unbounded.
                MinWidth = 0;
                MinHeight = 0;
                MaxWidth = double.PositiveInfinity;
                MaxHeight = double.PositiveInfinity;
                return;
            }

            // The child's MinimumSize and MaximumSize pass through GeometryOps.DeScaleX for widths
            // and DeScaleY for heights before they become the host's bounds.
            MinWidth = GeometryOps.DeScaleX(m_child.MinimumSize.Width);
            MinHeight = GeometryOps.DeScaleY(m_child.MinimumSize.Height);
            MaxWidth = GeometryOps.DeScaleX(m_child.MaximumSize.Width);
            MaxHeight = GeometryOps.DeScaleY(m_child.MaximumSize.Height);
        }

        private void OnMinSizeChanged_(object sender, EventArgs e)
        {
            UpdateBounds_();
        }

        private void OnMaxSizeChanged_(object sender, EventArgs e)
        {
            UpdateBounds_();
        }

        private void OnIsVisibleChanged_(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The type test guards the unboxing cast. The new value is only forwarded while a
            // tracked child exists.
            if (m_child != null && e.NewValue is bool)
            {
                m_child.Visible = (bool)e.NewValue;
            }
        }

        /// <summary>
        /// Holds the current child when it is a MinMaxSizeNotifyControl, and null otherwise. It is
        /// assigned only in OnChildChanged_ and Dispose.
        /// </summary>
        private MinMaxSizeNotifyControl m_child;

        #endregion // Implementation
    }
}
