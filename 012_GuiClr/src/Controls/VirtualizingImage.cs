using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    /// <summary>
    /// Image that can be flagged as in view, for virtualisation in ListBoxes,
    /// and that can fade in when its source changes
    /// </summary>
    public class VirtualizingImage : Image
    {
        //------------------------------------------------------------------
        #region Static constructor

        static VirtualizingImage()
        {
            // IsInView defaults to true, so an image counts as in view until something sets it to
            // false.
            IsInViewProperty = DependencyProperty.Register("IsInView", typeof(bool), typeof(VirtualizingImage), new PropertyMetadata(true));
            CanFadeInProperty = DependencyProperty.Register("CanFadeIn", typeof(bool), typeof(VirtualizingImage), new UIPropertyMetadata(false));
            // Overriding the Source metadata adds this callback for VirtualizingImage only; other
            // Image instances are unaffected.
            SourceProperty.OverrideMetadata(typeof(VirtualizingImage), new FrameworkPropertyMetadata(SourcePropertyChanged_));
        }

        #endregion // Static constructor

        //------------------------------------------------------------------
        #region Properties

        // True if the image is currently in view and needs to be loaded/cached
        public bool IsInView
        {
            get => (bool)GetValue(IsInViewProperty);
            set => SetValue(IsInViewProperty, value);
        }

        // True if the image can be faded in using an animation when the source changes
        public bool CanFadeIn
        {
            get => (bool)GetValue(CanFadeInProperty);
            set => SetValue(CanFadeInProperty, value);
        }

        public static readonly DependencyProperty IsInViewProperty;
        public static readonly DependencyProperty CanFadeInProperty;

        #endregion // Properties

        //------------------------------------------------------------------
        #region Implementation

        private static void SourcePropertyChanged_(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            VirtualizingImage vImage = sender as VirtualizingImage;
            if (vImage == null)
            {
                return;
            }

            ImageSource newImage = args.NewValue as ImageSource;
            // A null or non-ImageSource value clears the image without any fade.
            if (newImage == null)
            {
                return;
            }

            if (!vImage.CanFadeIn)
            {
                return;
            }

            // Animate the image so it's fades in when the source changes
            DoubleAnimation fadeInAnimation = new DoubleAnimation(1.0, k_fadeInTime);
            // The animation below sets only a target value, so it starts from this opacity and
            // runs from 0.1 to 1.0 over half a second.
            vImage.Opacity = k_initialOpacity;
            vImage.SetCurrentValue(SourceProperty, newImage);
            // Once finished, the animation holds opacity at 1.0, so later local Opacity sets have
            // no visible effect while it stays applied.
            vImage.BeginAnimation(OpacityProperty, fadeInAnimation);
        }

        private const double k_initialOpacity = 0.1;
        private static readonly Duration k_fadeInTime = new Duration(TimeSpan.FromSeconds(0.5));

        #endregion // Implementation
    }
}
