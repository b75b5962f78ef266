using GuiClr;
using EagleClr;
using GuiClr.ViewWindow;
using GuiClr.App;

namespace GuiClr.ViewWindow {
    /// <summary>
    /// Displays the user guide help.
    /// </summary>
    public class UserGuideCommand : HelpCommand<UserGuideCommand> {
        /// <summary>
        /// Creates a new instance of <see cref="UserGuideCommand"/>.
        /// </summary>
        public UserGuideCommand() {
            // The cast means the localized value must be a string; any other type throws
            // InvalidCastException here.
            Text = (string)Localization.GetString("SettingsUserGuide");
        }
    }
}
