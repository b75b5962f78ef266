using System.Windows;
using System.Windows.Input;
using GuiClr.Utils;

namespace GuiClr.Controls
{
    public class FocusService : IFocusService
    {
        public void SafeKeyboardFocus(FrameworkElement frameworkElement)
        {
            // Focus moves only when FindParent returns null for an element whose type is named
            // PopupRoot.
            if (ControlOps.FindParent<FrameworkElement>(Keyboard.FocusedElement as DependencyObject,
                element => element.GetType().Name == "PopupRoot") == null)
            {
                // If the mapper frame element currently contains a keyboard-focused element,
                // we don't want to give keyboard focus away from that element.
                Keyboard.Focus(frameworkElement);
            }
        }
    }
}
