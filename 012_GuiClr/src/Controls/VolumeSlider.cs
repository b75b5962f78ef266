/*
 * Lookless control that only declares two dependency properties, a float Volume and a bool IsOpen.
 * Appearance and behaviour come from whatever template or bindings use them.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    public class VolumeSlider : Control
    {
        //------------------------------------------------------------------
        #region Properties

        public float Volume
        {
            get => (float)GetValue(VolumeProperty);
            set => SetValue(VolumeProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>
        /// Metadata without a default value takes the default of float, so Volume starts at 0.
        /// </summary>
        public static readonly DependencyProperty VolumeProperty =
            DependencyProperty.Register("Volume", typeof(float), typeof(VolumeSlider), new UIPropertyMetadata());

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(VolumeSlider), new UIPropertyMetadata(false));

        #endregion // Properties
    }
}
