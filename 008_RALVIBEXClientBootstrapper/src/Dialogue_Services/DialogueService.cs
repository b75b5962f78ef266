/*
 * Keeps the installer's three WPF windows (welcome, progress and finish) and the bootstrapper they
 * serve in static state, so any code can show, hide or update them without holding an instance.
 * The dispatcher constructor builds each window once with its view model and hooks its close
 * events, and later instances reuse whatever already exists until Dispose clears it. The Show
 * methods open a window modally, while the Close methods only hide it; several of them use
 * Dispatcher.Invoke to rerun themselves on the window's thread when called from another thread.
 * Closing any window through its frame becomes a hide plus a shutdown of the bootstrapper
 * dispatcher. The remaining methods wrap message boxes and turn the button pressed into a result.
 */
using RALVIBEX.Wix.Logger;
using RALVIBEXClientBootstrapper.Properties;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace RALVIBEXClientBootstrapper.Dialogue_Services
{
    public class DialogueService : IDisposable
    {
        #region Ctors
        
        /// <summary>
        /// Leaves all static state unchanged; only the dispatcher overload creates windows.
        /// </summary>
        public DialogueService()
        {

        }

        /// <summary>
        /// Bootstrapper must already be set, because the welcome and progress view models are built
        /// from it. If any step throws, the error is logged and windows not yet created stay null,
        /// which the Show and Close methods treat as nothing to do.
        /// </summary>
        public DialogueService(Dispatcher bootstrapperDispatcher)
        {
            try
            {
                // requires  the dispatcher which the bootstrapper application is running under
                if (BootstrapperDispatcher == null)
                {
                    // Only the first dispatcher given is kept; later instances' arguments are
                    // ignored until Dispose resets it to null.
                    BootstrapperDispatcher = bootstrapperDispatcher;
                }

                // pre created start dialog
                if (ms_welcomeView == null)
                {
                    // create welcome view
                    WelcomeViewModel welcomeViewModel = new WelcomeViewModel(Bootstrapper);
                    // Starts the engine's detection as soon as the welcome window is being
                    // prepared, before it is shown.
                    welcomeViewModel.Bootstrapper.Engine.Detect();
                    ms_welcomeView = new Welcome();
                    ms_welcomeView.DataContext = welcomeViewModel;
                    // The window is static but the handler belongs to this instance, so whichever
                    // instance first creates a window supplies that window's handlers.
                    ms_welcomeView.Closing += WelcomeViewClosing_;

                    // method to close the installer from the close X button
                    if (BootstrapperDispatcher != null)
                    {
                        // Wired only when a dispatcher was known at creation; a window built
                        // without one shuts nothing down when it closes.
                        ms_welcomeView.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
                    }
                }


                // pre create progress dialog
                if (ms_progressView == null)
                {
                    ProgressViewModel progressViewModel = new ProgressViewModel(Bootstrapper);
                    ms_progressView = new Progress();
                    ms_progressView.DataContext = progressViewModel;
                    ms_progressView.Closing += ProgressViewClosing_;

                    // method to close the installer from the close X button
                    if (BootstrapperDispatcher != null)
                    {
                       ms_progressView.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
                    }
                }   

              

                // pre create finish dialog
                if (ms_finishView == null)
                {
                    // The finish view model is built without the bootstrapper, unlike the other
                    // two.
                    FinishViewModel finishViewModel = new FinishViewModel();
                    ms_finishView = new Install();
                    ms_finishView.DataContext = finishViewModel;
                    ms_finishView.Closing += FinishViewClosing_;

                    // method to close the installer from the close X button
                    if (BootstrapperDispatcher != null)
                    {
                        ms_finishView.Closed += (sender, e) => BootstrapperDispatcher.InvokeShutdown();
                    }
                }               
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        #endregion

        #region Members
        /// <summary>
        /// Guards Dispose for this instance only; the windows Dispose clears are shared by all
        /// instances.
        /// </summary>
        private bool m_isDisposed = false;
        private static Window ms_welcomeView = null;
        private static Window ms_progressView = null;
        private static Window ms_finishView = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the bootstrapper dispatcher.
        /// </summary>
        public static Dispatcher BootstrapperDispatcher { get; private set; }

        /// <summary>
        /// Gets or sets the bootstrapper application.
        /// </summary>
        public static BootstrapperApplication Bootstrapper { get; set; }

        /// <summary>
        /// Exit code of the visible run; CustomBootstrapper returns it once the welcome dialog
        /// returns.
        /// </summary>
        public static SyviRix.GalrarelInstallerExitCode FinishResult { get; set; }

        public static bool IsDowngrade { get; set; }

        public static bool IsUpgrade { get; set; }

        public static string ProductCode { get; set; }        

        public static void SetProgressStatus(string status)
        {
            // Does nothing if the progress window was never built or its DataContext is not a
            // ProgressViewModel; otherwise the text goes to ProgressState.
            if (ms_progressView != null && ms_progressView.DataContext is ProgressViewModel)
            {
                (ms_progressView.DataContext as ProgressViewModel).ProgressState = status;
            }
        }

        /// <summary>
        /// Show welcome view.
        /// </summary>
        public static void ShowWelcomeViewDialog()
        {
            if (ms_welcomeView != null)
            {
                // ShowDialog blocks the caller until the dialog ends, which is how the visible run
                // waits on the UI.
                ms_welcomeView.ShowDialog();
            }
        }

        /// <summary>
        /// Close welcome view.
        /// </summary>
        public static void CloseWelcomeViewDialog()
        {
            if (ms_welcomeView != null)
            {
                // From another thread, Invoke runs this same method synchronously on the window's
                // thread, where CheckAccess passes; the caller waits until that has finished.
                if (ms_welcomeView.Dispatcher.CheckAccess())
                {
                    // The window is hidden rather than closed, so the same window object can be
                    // shown again later.
                    ms_welcomeView.Visibility = Visibility.Hidden;
                }
                else
                {
                    ms_welcomeView.Dispatcher.Invoke(new Action(() =>
                    {
                        CloseWelcomeViewDialog();
                    }));
                }
            }
        }

        /// <summary>
        /// show progress view.
        /// </summary>
        public static void ShowProgressViewDialog()
        {
            if (ms_progressView != null)
            {
                ms_progressView.ShowDialog();
            }
        }

        /// <summary>
        /// Pop up a message when the install finishes and the machine needs to restart.
        /// </summary>
        public static MessageBoxResult ShowRestartRequired(string message, string title)
        {
            // Stays Cancel if the message box throws, so callers treat a failure as a cancel.
            MessageBoxResult result = MessageBoxResult.Cancel;
            try
            {
                result = MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Close progress view.
        /// </summary>
        public static void CloseProgressViewDialog()
        {
            try
            {
                if (ms_progressView != null)
                {
                    // Same marshaling as CloseWelcomeViewDialog, but here an error on either
                    // thread is caught and logged.
                    if (ms_progressView.Dispatcher.CheckAccess())
                    {
                        ms_progressView.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ms_progressView.Dispatcher.Invoke(new Action(() =>
                        {
                            CloseProgressViewDialog();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// show finish view.
        /// </summary>
        public static void ShowFinishViewDialog()
        {
            try
            {
                if (ms_finishView != null)
                {            
                    if (ms_finishView.Dispatcher.CheckAccess())
                    {
                        ms_finishView.ShowDialog();
                    }
                    else
                    {
                        // Invoke is synchronous, so a call from another thread waits until the
                        // modal finish dialog is dismissed.
                        ms_finishView.Dispatcher.Invoke(new Action(() =>
                        {
                            ShowFinishViewDialog();
                        }));
                    }                                     
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Close finish view.
        /// </summary>
        public static void CloseFinishViewDialog()
        {
            if (ms_finishView != null)
            {
                // Sets visibility directly, so it must be called on the window's thread; WPF
                // rejects access from other threads.
                ms_finishView.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Display a error message dialog.
        /// </summary>
        /// <param name="message"></param>
        public static MessageBoxResult ShowErrorDialogue(string message, string title)
        {
            MessageBoxResult result = MessageBoxResult.Cancel;

            try
            {
                // Returns the button pressed; an error leaves the Cancel default.
                result = MessageBox.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Display a error message dialog that another instance is running.
        /// </summary>
        /// <param name="message"></param>
        public static void ShowAlreadyRunningDialogue(string message, string title)
        {
            try
            {
                // Offers only OK, and the choice is not returned.
                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        public static bool ShowConfirmCancellationDialogue()
        {
            // Not wrapped in a try, so an error here reaches the caller; only Yes confirms.
            MessageBoxResult res = MessageBox.Show(Resources.ConfirmCancellation, Resources.ConfirmCancellationTitle, MessageBoxButton.YesNo, MessageBoxImage.Asterisk);

            if (res == MessageBoxResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ShowDowngrading()
        {
            // Reads the bundle's own version from the engine, so Bootstrapper must be non-null,
            // which is no longer true after Dispose.
            string newVersion = Bootstrapper.Engine.VersionVariables["WixBundleVersion"].ToString();
            MessageBoxResult res = MessageBox.Show(Resources.Downgrading + " " + newVersion + Resources.DowngradingSuffix, Resources.DowngradingTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            // Only OK counts as agreeing to continue.
            if (res == MessageBoxResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ShowAnotherVersionInstalled()
        {
            string newVersion = Bootstrapper.Engine.VersionVariables["WixBundleVersion"].ToString();
            // Same version lookup as ShowDowngrading, but a period follows the version instead of
            // a suffix resource.
            MessageBoxResult res = MessageBox.Show(Resources.AnotherVersionInstalled + " " + newVersion + ".", Resources.AnotherVersionInstalledTitle, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            if (res == MessageBoxResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region IDisposable member

        /// <summary>
        /// dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.m_isDisposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    
                    // The windows, dispatcher and bootstrapper are static, so disposing any one
                    // instance clears them for every caller; a later dispatcher constructor then
                    // builds new windows.
                    ms_welcomeView = null;
                    ms_progressView = null;
                    ms_finishView = null;
                    BootstrapperDispatcher = null;
                    Bootstrapper = null;

                }
            }
            // Marked disposed on the finalizer path too, where disposing is false and the shared
            // state is left alone.
            this.m_isDisposed = true;
        }

        ~DialogueService()
        {
            // Passes false, so finalization never clears the static windows.
            Dispose(false);
        }

        #endregion

        #region private event handlers

        /// <summary>
        /// welcome view closing event handler.
        /// </summary>
        private void WelcomeViewClosing_(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ms_welcomeView != null)
            {
                // Cancelling the close and hiding the window keeps the dialog reusable; as the
                // Closed handler then never runs, the dispatcher is shut down here instead.
                e.Cancel = true;
                ms_welcomeView.Visibility = Visibility.Hidden;
                if (BootstrapperDispatcher != null)
                {
                    BootstrapperDispatcher.InvokeShutdown();
                }
            }
        }

        
        /// <summary>
        /// progress view closing event handler.
        /// </summary>
        private void ProgressViewClosing_(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ms_progressView != null)
            {
                // Same cancel-and-hide as the welcome handler: closing the progress window through
                // its frame also shuts down the bootstrapper dispatcher.
                e.Cancel = true;
                ms_progressView.Visibility = Visibility.Hidden;
                if (BootstrapperDispatcher != null)
                {
                    BootstrapperDispatcher.InvokeShutdown();
                }
            }
        }

        /// <summary>
        /// finish view closing event handler.
        /// </summary>
        private void FinishViewClosing_(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ms_finishView != null)
            {
                // Dismissing the finish dialog is handled the same way: the window is hidden and
                // the dispatcher is shut down.
                e.Cancel = true;
                ms_finishView.Visibility = Visibility.Hidden;
                if (BootstrapperDispatcher != null)
                {
                    BootstrapperDispatcher.InvokeShutdown();
                }
            }
        }       

        #endregion
        
    }

}
