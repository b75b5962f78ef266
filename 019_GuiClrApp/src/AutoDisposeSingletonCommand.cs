using System;

using GuiClr;

namespace GuiClr.App
{
    /// <summary>
    /// The same as SingletonCommand, except that it automatically calls Dispose when GuiClr is released
    /// </summary>
    public class AutoDisposeSingletonCommand<TypeT> : SingletonCommand<TypeT>, IDisposable
        where TypeT : Command
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoDisposeSingletonCommand() : base()
        {
            // Every instance subscribes to the shutdown event, so the manager keeps each one
            // reachable until shutdown fires.
            GuiManager.Instance.OnShutdown += OnShutdown_;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoDisposeSingletonCommand(VoidHandler action = null, ActionWithArgsHandler actionWithArgs = null, IsValidHandler isValid = null) : base(action, actionWithArgs, isValid)
        {
            GuiManager.Instance.OnShutdown += OnShutdown_;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public virtual void Dispose()
        {
        }

        private void OnShutdown_()
        {
            // Unsubscribe before disposing so a later shutdown raise cannot dispose this instance
            // twice.
            GuiManager.Instance.OnShutdown -= OnShutdown_;
            Dispose();
        }
    }
}
