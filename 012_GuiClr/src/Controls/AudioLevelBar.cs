/*
 * Template-driven control whose only addition is a float AudioLevel dependency property for its
 * template to bind. The default metadata leaves it at 0 and registers no change callback.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;

#endregion

namespace GuiClr.Controls
{
    public class AudioLevelBar : Control
    {
        #region Dependency Properties

        public static readonly DependencyProperty AudioLevelProperty =
            DependencyProperty.Register(
                "AudioLevel",
                typeof(float),
                typeof(AudioLevelBar),
                new UIPropertyMetadata());

        public float AudioLevel
        {
            get { return (float)GetValue(AudioLevelProperty); }
            set { SetValue(AudioLevelProperty, value); }
        }

        #endregion
    }
}
