/*
 * Lets a WPF user pick a resolution whose shape follows the aspect ratio of MaximumResolution.
 * Setting MaximumResolution rebuilds ResolutionsForDevice, takes its last entry as
 * MinimumResolution and resets the current size to the maximum. Edits to CurrentWidth or
 * CurrentHeight pass through change callbacks that bound the edited value and derive the other
 * dimension. UpdateResolution_ then writes both back while lowering m_bProcessUpdates, so the
 * callbacks fired by its own writes do nothing.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class ResolutionControl : Control
    {
        public Size MaximumResolution
        {
            get { return (Size)GetValue(MaximumResolutionProperty); }
            set { SetValue(MaximumResolutionProperty, value); }
        }

        public Size MinimumResolution
        {
            get { return m_minimumResolution; }
        }

        public int CurrentWidth
        {
            get { return (int)GetValue(CurrentWidthProperty); }
            set { SetValue(CurrentWidthProperty, value); }
        }

        public int CurrentHeight
        {
            get { return (int)GetValue(CurrentHeightProperty); }
            set { SetValue(CurrentHeightProperty, value); }
        }

        /// <summary>
        /// The getter builds a new Resolution from the current pair on each call. The setter stores
        /// both values with updates paused, so no clipping or aspect correction is applied.
        /// </summary>
        public Resolution SelectedResolution
        {
            get { return new Resolution(CurrentWidth, CurrentHeight); }
            set
            {
                UpdateResolution_(value);
            }
        }

        public ObservableCollection<Resolution> ResolutionsForDevice
        {
            get { return m_resolutionsForDevice; }
            private set { m_resolutionsForDevice = value; }
        }

        /// <summary>
        /// The flag is cleared so that each SetCurrentValue, which fires the matching change
        /// callback, skips the adjustment. Without it, writing the width would recompute the height
        /// and re-enter. SetCurrentValue leaves any binding on the properties in place.
        /// </summary>
        private void UpdateResolution_(Resolution resolution)
        {
            m_bProcessUpdates = false;
            SetCurrentValue(CurrentWidthProperty, (int)resolution.Width);
            SetCurrentValue(CurrentHeightProperty, (int)resolution.Height);
            m_bProcessUpdates = true;
        }

        private static void OnCurrentWidthChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // This guard stops the casts below from running on a foreign owner or a non-int value.
            if (!(obj is ResolutionControl) || !(e.NewValue is int))
            {
                return;
            }

            var resolutionControl = obj as ResolutionControl;
            if (resolutionControl.m_bProcessUpdates)
            {
                // The width leads. It is bounded by the minimum and maximum widths, and the height
                // comes from the maximum's aspect ratio, not from the previous height.
                int newWidth = Utils.NumericOps.Clip((int)e.NewValue, (int)resolutionControl.MinimumResolution.Width, (int)resolutionControl.MaximumResolution.Width);
                int newHeight = (int)Utils.ResolutionOps.GetCorrespondingHeight(Utils.ResolutionOps.GetAspectRatio(resolutionControl.MaximumResolution), newWidth);
                resolutionControl.UpdateResolution_(new Resolution(newWidth, newHeight));
            }
        }

        private static void OnCurrentHeightChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is ResolutionControl) || !(e.NewValue is int))
            {
                return;
            }

            var resolutionControl = obj as ResolutionControl;
            if (resolutionControl.m_bProcessUpdates)
            {

                // This mirrors the width path: the height is bounded first, and the width follows
                // from the maximum's aspect ratio.
                var newHeight = Utils.NumericOps.Clip((int)e.NewValue, (int)resolutionControl.MinimumResolution.Height, (int)resolutionControl.MaximumResolution.Height);
                var newWidth = (int)Utils.ResolutionOps.GetCorrespondingWidth(Utils.ResolutionOps.GetAspectRatio(resolutionControl.MaximumResolution), newHeight);
                resolutionControl.UpdateResolution_(new Resolution(newWidth, newHeight));
            }
        }

        private static void OnMaximumResolutionChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is ResolutionControl) || !(e.NewValue is Size))
                return;

            var resolutionControl = obj as ResolutionControl;
            resolutionControl.UpdateResolutionsForDevice_((Size)e.NewValue);
        }

        /// <summary>
        /// The list is refilled in place, so bound views get change notifications and not a new
        /// collection. The maximum is always the first entry.
        /// </summary>
        private void UpdateResolutionsForDevice_(Size maxResolution)
        {
            ResolutionsForDevice.Clear();
            ResolutionsForDevice.Add(new Resolution(maxResolution));
            // Modes are ordered widest first, so Last() below is the narrowest one and becomes
            // MinimumResolution. If no mode is added, the minimum equals the maximum.
            var supportedResolutions = (from res in Utils.ResolutionOps.GetSupportedResolutions(maxResolution, maxResolution)
                                        orderby res.Width descending
                                        select res).ToList();

            foreach (var newResolution in supportedResolutions)
            {
                Resolution correspondingResoultion = new Resolution((int)newResolution.Width, (int)newResolution.Height);
                // A mode whose width and height are already listed, including the maximum, is
                // skipped, so each size appears once.
                if (!ResolutionsForDevice.Any(r => r.Width == correspondingResoultion.Width && r.Height == correspondingResoultion.Height))
                {
                    ResolutionsForDevice.Add(correspondingResoultion);
                }
            }
            m_minimumResolution = ResolutionsForDevice.Last().ToSize();

            // The selection resets to the new maximum with updates paused.
            UpdateResolution_(new Resolution((int)maxResolution.Width, (int)maxResolution.Height));
        }

        public static readonly DependencyProperty MaximumResolutionProperty =
            DependencyProperty.Register("MaximumResolution",
            typeof(Size), typeof(ResolutionControl),
            new UIPropertyMetadata(Size.Empty, OnMaximumResolutionChanged_));

        public static readonly DependencyProperty CurrentWidthProperty =
            DependencyProperty.Register("CurrentWidth",
            typeof(int), typeof(ResolutionControl),
            new UIPropertyMetadata(0, OnCurrentWidthChanged_));

        public static readonly DependencyProperty CurrentHeightProperty =
            DependencyProperty.Register("CurrentHeight",
            typeof(int), typeof(ResolutionControl),
            new UIPropertyMetadata(0, OnCurrentHeightChanged_));

        private ObservableCollection<Resolution> m_resolutionsForDevice = new ObservableCollection<Resolution>();
        private bool m_bProcessUpdates = true;
        /// <summary>
        /// This stays 0 by 0 until MaximumResolution is first set, so earlier edits are bounded
        /// below by zero.
        /// </summary>
        private Size m_minimumResolution = new Size(0.0, 0.0);
    }
}
