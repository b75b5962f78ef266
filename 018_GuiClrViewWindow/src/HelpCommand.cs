using GuiClr.App;
using GuiClr.WpfBase.Enums;

namespace GuiClr.ViewWindow {
    /// <summary>
    /// Commands that show an element of help.
    /// </summary>
    public abstract class HelpCommand<TypeT> : SingletonCommand<TypeT>
        where TypeT : Command {
        /// <summary>
        /// Listen for this event to know when ("and if") the help display command has completed.
        /// The handler is passed true if the help was displayed, false if it failed for some reason.
        /// </summary>
        public static event BoolHandler Complete;

        /// <summary>
        /// Creates a new instance of <see cref="HelpCommand"/>.
        /// </summary>
        public HelpCommand() {
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        protected override void Execute_() {
            // Usage is recorded before the help is shown, so it is counted even if DisplayHelp
            // throws; Complete is raised only after DisplayHelp returns, and always with true.
            GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.OpenSoftwareHelp);
            GuiManager.Instance.DisplayHelp();
            // Complete is static, so every subclass raises the same event and handlers cannot tell
            // which help command finished.
            Complete?.Invoke(true);
        }
    }
}
