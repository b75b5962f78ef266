/*
 * Implements the base class for setup dialogs that combine several data sources into one page
 * state and drive the OK, Apply, Cancel, Close, Restore defaults and Apply to devices commands.
 * Sources added through AddVC_ are ref-counted and subscribed, and each state change or commit
 * result they report is turned into a single state by DeterminePageState_ and stored in PageState.
 * Storing a new state updates the overlay, runs OnPageStateChanged_ and notifies listeners. Saving
 * goes from OnSaveChanges_ through an optional prompt to Commit_, and when the state leaves
 * submitting the page may prompt, resubmit and close. Dispose unhooks and releases the listed
 * sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.Forms;
using GuiClr.Controls;
using GuiClr.Res;

namespace GuiClr.Setup {
  public abstract class SetupPage : NotifyingDependencyObject, IDisposable, IClosable,
                                    ICancelOnParentWindowClose {
    #region Variables

    /// <summary>
    /// Valid commit results reported by data sources, keyed by the key passed with CommitDone; they
    /// are shown together in PromptForAction_ before a save proceeds.
    /// </summary>
    private readonly Dictionary<string, Result> m_pendingCommits = new Dictionary<string, Result>();
    private Command m_closeCommand;
    private Command m_okCommand;
    private Command m_applyCommand;
    private Command m_cancelCommand;
    private Command m_restoreDefaultsCommand;
    private Command m_applyToAllDevicesCommand;
    /// <summary>
    /// Kept in a field so the same delegate instance can be unsubscribed in RemoveVC_ and Dispose;
    /// a new lambda there would not match the subscribed one.
    /// </summary>
    private ResultHandler m_commitDoneHandler;

    private string m_overlayMessage;

    private System.Windows.Media.ImageSource m_overlayImage;

    private bool m_bIsEnabled = true;

    private bool m_bShowSpinner = false;

    /// <summary>
    /// Set by Commit_ and Cancel_, then read and reset to false in OnPageStateChanged_ once the
    /// state leaves submitting or reverting.
    /// </summary>
    protected bool m_bCloseOnCommit;

    private SetupDataSourceState m_pageState = SetupDataSourceState.s_ready;

    /// <summary>
    /// True when OnCommit_ returned true, so sources received SubmitChanges rather than
    /// CommitChanges; only then does an accepted prompt trigger a resubmit.
    /// </summary>
    private bool m_bSubmitInProgress;

    private Gid m_selectedObject;


    /// <summary>
    /// Keep track of the possible buttons available to this setup page.
    /// </summary>
    private SetupButtonType m_setupButtons = SetupButtonType.s_accept;

    private List<ISetupDataSource> m_dataSources = new List<ISetupDataSource>();
    /// <summary>
    /// Lets a subclass enable Apply even when the page state is not pendingCommit.
    /// </summary>
    private bool m_forceChangesPending;
    /// <summary>
    /// Invoked with every new page state after the PageState setter has run its own updates.
    /// </summary>
    public SetupDataSourceStateHandler SetupPageStateChanged;

    #endregion

    protected SetupPage() {
      Init_();
    }

    #region IDisposable Members

    /// <summary>
    /// Drops both event handlers and the reference taken in AddVC_ for every source still listed;
    /// the list itself is left as it is.
    /// </summary>
    public virtual void Dispose() {
      foreach (ISetupDataSource vc in m_dataSources) {
        vc.PageStateChanged -= OnVCPageStateChanged_;
        vc.CommitDone -= m_commitDoneHandler;
        vc.DecreaseRefCount();
      }
    }

    #endregion

    #region Properties

    public Gid SelectedObject {
      get {
        return m_selectedObject;
      }
      // OnSelectObject_ runs before the change notification, so a subclass can react to the new
      // object before listeners do; assigning the current value does nothing.
      set {
        if (m_selectedObject == value) {
          return;
        }
        m_selectedObject = value;

        OnSelectObject_();

        RaisePropertyChanged_("SelectedObject");
      }
    }

    public bool Enabled {
      get {
        return m_bIsEnabled;
      }
      // Only disabling sets overlay text: the saving text when
      // SetupDataSourceOps.IsSetupPageSaving holds for the page state, otherwise the loading text.
      set {
        if (m_bIsEnabled != value) {
          m_bIsEnabled = value;
          RaisePropertyChanged_("Enabled");
          if (!m_bIsEnabled) {
            OverlayMessage = Localization.GetString(SetupDataSourceOps.IsSetupPageSaving(m_pageState) ?
                                                    "SetupPageSavingText" : "SetupPageLoadingText");
          }
        }
      }
    }

    public string OverlayMessage {
      get {
        return m_overlayMessage;
      }
      protected set {
        if (m_overlayMessage != value) {
          m_overlayMessage = value;
          RaisePropertyChanged_("OverlayMessage");
        }
      }
    }

    public System.Windows.Media.ImageSource OverlayImage {
      get {
        return m_overlayImage;
      }
      private set {
        if (m_overlayImage != value) {
          m_overlayImage = value;
          RaisePropertyChanged_("OverlayImage");
        }
      }
    }

    protected bool ForceChangesPending {
      get {
        return m_forceChangesPending;
      }
      // Turning the flag on discards stored commit results, so no earlier warnings are prompted
      // for; any change recomputes the buttons.
      set {
        if (m_forceChangesPending != value) {
          m_forceChangesPending = value;
          RaisePropertyChanged_("OverlayImage");
          UpdateButtonStates_();
          if (m_forceChangesPending) {
            m_pendingCommits.Clear();
          }
        }
      }
    }

    protected SetupButtonType SetupButtons {
      get {
        return m_setupButtons;
      }
      // Flag set of buttons; a change recomputes which commands are available.
      set {
        if (m_setupButtons != value) {
          m_setupButtons = value;
          OnSetupButtonsChanged_();
        }
      }
    }

    protected SetupDataSourceState PageState {
      get {
        return m_pageState;
      }
      // On a real change the order is: store, notify, update the overlay (which may show an error
      // box and close), run the subclass hook with the previous state, then raise
      // SetupPageStateChanged.
      set {
        if (m_pageState != value) {
          SetupDataSourceState previousState = m_pageState;
          m_pageState = value;
          RaisePropertyChanged_("PageState");
          UpdateSetupPageOverlay_();
          OnPageStateChanged_(previousState, m_pageState);
          if (SetupPageStateChanged != null) {
            SetupPageStateChanged(m_pageState);
          }
        }
      }
    }

    #endregion

    #region IClosable Members

    /// <summary>
    /// Raised by Close with false.
    /// </summary>
    public event BoolHandler RequestClose;

    public void Closed() {
    }

    #endregion

    #region Commands

    public Command OkCommand {
      get {
        return m_okCommand;
      }
    }

    public Command CloseCommand {
      get {
        return m_closeCommand;
      }
    }

    public Command ApplyCommand {
      get {
        return m_applyCommand;
      }
    }

    public Command CancelCommand {
      get {
        return m_cancelCommand;
      }
    }

    public Command RestoreDefaultsCommand {
      get {
        return m_restoreDefaultsCommand;
      }
    }

    public Command ApplyToDevicesCommand {
      get {
        return m_applyToAllDevicesCommand;
      }
    }

    protected virtual void OnAcceptCommand_() {
      OnSaveChanges_(true);
    }

    protected virtual void OnApplyCommand_() {
      OnSaveChanges_(false);
    }

    private void OnCancelCommand_() {
      Cancel_();
      Close();
    }

    private void OnCloseCommand_() {
      Cancel_();
      Close();
    }

    private void OnRestoreDefaultsCommand_() {
      OnRestoreDefaults_();
    }

    private void OnApplyToDevicesCommand_() {
      OnApplyToDevices_();
    }

    private void Init_() {
      // The CommitDone index argument is dropped. OK and Cancel start available; the others become
      // available only through SetupButtons.
      m_commitDoneHandler = (index, key, result) => OnVCCommitDone_(key, result);
      m_okCommand = new Command(OnAcceptCommand_) { Available = true };
      m_closeCommand = new Command(OnCloseCommand_) { Available = false };
      m_applyCommand = new Command(OnApplyCommand_) { Available = false };
      m_cancelCommand = new Command(OnCancelCommand_) { Available = true };
      m_restoreDefaultsCommand = new Command(OnRestoreDefaultsCommand_) { Available = false };
      m_applyToAllDevicesCommand = new Command(OnApplyToDevicesCommand_) { Available = false };
    }

    /// <summary>
    /// Clears the forced flag, then asks each source to restore its defaults; the resulting state
    /// changes come back through PageStateChanged.
    /// </summary>
    protected virtual void OnRestoreDefaults_() {
      ForceChangesPending = false;
      foreach (ISetupDataSource vc in m_dataSources) {
        vc.RestoreDefaults();
      }
    }

    protected virtual void OnSelectObject_() {

    }

    protected virtual void OnClose_() {

    }

    protected virtual bool Validate_() {

      return true;
    }

    protected virtual bool OnCommit_(bool bIgnoreNonErrorResults) {
      return true;
    }

    protected virtual void OnCancel_() {

    }

    protected virtual void OnApplyToDevices_() {

    }

    /// <summary>
    /// Example: submitting to pendingCommit with one stored warning: the close request is captured
    /// and reset, the user is prompted, and if they accept while a submit was in progress, Commit_
    /// is rerun with non-error results ignored and the page closes at once if the first save asked
    /// for it. If they decline, it stays open.
    /// </summary>
    protected virtual void OnPageStateChanged_(
        SetupDataSourceState previousPageState,
        SetupDataSourceState newPageState) {
      if (newPageState != previousPageState) {
        // The page changed back into the wait state from the submit state. Notify the user that
        // the submit could not continue, and allow them to make a choice. 
        // We need to make sure that we are not currently submitting data.
        if (previousPageState == SetupDataSourceState.s_submitting &&
            (newPageState == SetupDataSourceState.s_ready || newPageState == SetupDataSourceState.s_pendingCommit)) {
          // Capturing and resetting means a later transition cannot reuse this close request.
          bool closeOnCommit = m_bCloseOnCommit;
          m_bCloseOnCommit = false;
          bool shouldCloseOnCommit = true;

          if (m_pendingCommits.Count > 0) {
            // We have pending warnings. Ask the user what to do.
            shouldCloseOnCommit = PromptForAction_();

            if (shouldCloseOnCommit && m_bSubmitInProgress) {
              Commit_(closeOnCommit, true);
            }
          }

          m_bSubmitInProgress = false;
          if (closeOnCommit && shouldCloseOnCommit) {
            Close();
          }
          if (newPageState == SetupDataSourceState.s_ready) {
            ForceChangesPending = false;
          }
        } else if (previousPageState == SetupDataSourceState.s_reverting) {
          bool closeOnCommit = m_bCloseOnCommit;
          m_bCloseOnCommit = false;
          if (closeOnCommit) {
            Close();
          }
        } else if (previousPageState == SetupDataSourceState.s_submitFailed &&
            newPageState == SetupDataSourceState.s_ready) {
          ForceChangesPending = false;
        }
      }

      // Update the button states.
      UpdateButtonStates_();
    }

    /// <summary>
    /// Enabled is recomputed first because the command states below read it; the page is disabled
    /// while loading or saving.
    /// </summary>
    protected void UpdateButtonStates_() {
      Enabled = !SetupDataSourceOps.IsSetupPageLoading(m_pageState) && !SetupDataSourceOps.IsSetupPageSaving(m_pageState);


      // The applyCommand can be enabled by multiple sources.
      m_applyCommand.Enabled = IsApplyCommandAvailable_() && (m_pageState == SetupDataSourceState.s_pendingCommit || ForceChangesPending);

      // The cancelCommand is only available when the setup page is enabled.
      m_cancelCommand.Enabled = m_bIsEnabled;

      m_restoreDefaultsCommand.Enabled = IsRestoreDefaultsCommandAvailable_();

      m_okCommand.Enabled = IsOkCommandAvailable_();

      // The close command is only enabled when it is available and the page is enabled.
      m_closeCommand.Enabled = m_closeCommand.Available && m_bIsEnabled;

      m_applyToAllDevicesCommand.Enabled = m_bIsEnabled;
    }

    /// <summary>
    /// Takes a reference and initializes the source before subscribing to it; null returns null.
    /// Adding the same source twice lists it, subscribes to it and counts it twice.
    /// </summary>
    protected ISetupDataSource AddVC_(ISetupDataSource setupVC) {
      if (setupVC == null) {
        return null;
      }
      setupVC.IncreaseRefCount();
      setupVC.Initialize();
      m_dataSources.Add(setupVC);
      setupVC.PageStateChanged += OnVCPageStateChanged_;
      setupVC.CommitDone += m_commitDoneHandler;
      return setupVC;
    }

    /// <summary>
    /// Does nothing for a source that is not listed; List.Remove drops only the first occurrence.
    /// </summary>
    protected void RemoveVC_(ISetupDataSource setupVC) {
      if (setupVC == null) {
        return;
      }
      if (m_dataSources.Contains(setupVC)) {
        setupVC.PageStateChanged -= OnVCPageStateChanged_;
        setupVC.CommitDone -= m_commitDoneHandler;
        m_dataSources.Remove(setupVC);
        setupVC.DecreaseRefCount();
      }
    }

    protected void Commit_(bool bCloseOnCommit) {
      Commit_(bCloseOnCommit, false);
    }

    /// <summary>
    /// A failed Validate_ aborts with no state change. OnCommit_ decides between submit and commit
    /// for every source. With no sources, Close is called and the loop does nothing. The forced
    /// flag is cleared at the end.
    /// </summary>
    protected void Commit_(bool bCloseOnCommit, bool bIgnoreNonErrorResults) {
      if (!Validate_()) {
        return;
      }

      ms_logger.Debug("SetupPage: Starting commit (bCloseOnCommit %u) (bIgnoreNonErrorResults %u) (%u VCs)",
                      bCloseOnCommit, bIgnoreNonErrorResults, m_dataSources.Count);

      m_bCloseOnCommit = bCloseOnCommit;
      m_bSubmitInProgress = OnCommit_(bIgnoreNonErrorResults);

      // Don't enter the Commit/Submit/Submitting states until we know that there are data sources.
      // Otherwise, we can get into a state where we never exit the submitting or pendingCommit state.
      if (!m_dataSources.Any()) {
        Close();
      }

      // Perform the commit or submit.
      foreach (ISetupDataSource vc in m_dataSources) {
        if (m_bSubmitInProgress) {
          vc.SubmitChanges(bIgnoreNonErrorResults);
        } else {
          vc.CommitChanges(bIgnoreNonErrorResults);
        }
      }

      ForceChangesPending = false;
    }

    protected void Cancel_() {
      Cancel_(true);
    }

    /// <summary>
    /// With the default of true, the page closes once the state leaves reverting. The final call
    /// passes the same state twice, so it only refreshes the buttons.
    /// </summary>
    protected void Cancel_(bool bCloseOnCommit) {
      ms_logger.Debug("SetupPage: Starting revert (%u VCs)", m_dataSources.Count);
      m_bCloseOnCommit = bCloseOnCommit;
      OnCancel_();

      // Don't enter the Commit/Submit/Submitting states until we know that there are data sources.
      // Otherwise, we can get into a state where we never exit the submitting or pendingCommit state.
      if (m_dataSources.Count == 0) {
        Close();
      }


      foreach (ISetupDataSource vc in m_dataSources) {
        vc.RevertChanges();
      }

      ForceChangesPending = false;

      OnPageStateChanged_(m_pageState, m_pageState);
    }

    /// <summary>
    /// readFailed shows a modal error and closes the page; locked shows a warning image and message
    /// and disables the page.
    /// </summary>
    private void UpdateSetupPageOverlay_() {
      if (m_pageState == SetupDataSourceState.s_readFailed) {
        DialogManager.ShowModalMessageBox(
            Localization.GetString("SetupPageLoadingFailedText"),
            Localization.GetString("MainWindowTitle"),
            DialogManager.Buttons.s_ok,
            DialogManager.Icon.s_error);
        Close();
      }
      if (m_pageState == SetupDataSourceState.s_locked) {
        OverlayImage = ResourceLoader.GetImageSource("Warning");


        OverlayMessage = Localization.GetString("SetupPageLocksAcquired");

        Enabled = false;
      }
    }

    protected virtual bool IsOkCommandAvailable_() {
      return Enabled;
    }

    protected virtual bool IsApplyCommandAvailable_() {
      return Enabled;
    }

    /// <summary>
    /// Also needs the page state to count as enabled according to
    /// SetupDataSourceOps.IsSetupPageEnabled.
    /// </summary>
    protected virtual bool IsRestoreDefaultsCommandAvailable_() {
      return Enabled && SetupDataSourceOps.IsSetupPageEnabled(m_pageState);
    }

    /// <summary>
    /// Merges all valid stored results into one Result and shows it in a ResultForm. If Run returns
    /// false, this returns false and keeps the results; otherwise it clears them and returns true.
    /// </summary>
    private bool PromptForAction_() {
      Result pendingCommitResults = new Result();
      foreach (Result result in m_pendingCommits.Values.Where(r => r.IsValid)) {
        pendingCommitResults.AddResults(result);
      }

      if (!new ResultForm().Run(pendingCommitResults)) {
        return false;
      }

      m_pendingCommits.Clear();
      return true;
    }

    /// <summary>
    /// A null result is ignored. A valid result replaces any earlier one under its key, and an
    /// invalid result removes the earlier entry. Example: key k reports a valid result, then an
    /// invalid one, and ends up with no entry. The page state is then recomputed.
    /// </summary>
    protected virtual void OnVCCommitDone_(string key, Result result) {
      if (result == null) {
        return;
      }
      if (result.IsValid) {
        m_pendingCommits[key] = result;
      } else if (m_pendingCommits.TryGetValue(key, out Result prevResult)) {
        m_pendingCommits.Remove(key);
      }

      // Update the page state.
      PageState = DeterminePageState_();
    }

    private void OnVCPageStateChanged_(SetupDataSourceState state) {
      PageState = DeterminePageState_();
    }

    /// <summary>
    /// OK passes true so the page closes after committing; Apply passes false and keeps it open.
    /// </summary>
    protected void OnSaveChanges_(bool closeOnCommit) {
      bool bCommit = true;
      if (m_pendingCommits.Any()) {
        bCommit = PromptForAction_();
      }

      if (bCommit) {
        Commit_(closeOnCommit);
      }
    }

    /// <summary>
    /// Example: buttons set to only s_apply makes Apply and Close available and OK unavailable.
    /// Close is made available when there is no OK or accept button, or when s_close is set; this
    /// method never makes it unavailable again.
    /// </summary>
    private void OnSetupButtonsChanged_() {
      m_applyCommand.Available = HasSetupButton_(SetupButtonType.s_apply);
      m_restoreDefaultsCommand.Available = HasSetupButton_(SetupButtonType.s_restoreDefaults);
      m_applyToAllDevicesCommand.Available = HasSetupButton_(SetupButtonType.s_applyToAllDevices);

      bool bOkCommandAvailable = (HasSetupButton_(SetupButtonType.s_ok) || HasSetupButton_(SetupButtonType.s_accept));
      bool bForceCloseCommand = HasSetupButton_(SetupButtonType.s_close);
      m_okCommand.Available = bOkCommandAvailable;
      if (!bOkCommandAvailable || bForceCloseCommand) {
        m_closeCommand.Available = true;
      }

      RaisePropertyChanged_("Accept");
      RaisePropertyChanged_("Apply");
      RaisePropertyChanged_("Cancel");
      RaisePropertyChanged_("Close");
      RaisePropertyChanged_("RestoreDefaults");
      RaisePropertyChanged_("ApplyToDevices");
    }

    #endregion

    public void Close() {
      OnClose_();
      if (RequestClose != null) {
        // Request to close this page.
        RequestClose(false);
      }
    }

    /// <summary>
    /// True only when every bit of buttonType is set.
    /// </summary>
    private bool HasSetupButton_(SetupButtonType buttonType) {
      return (m_setupButtons & buttonType) == buttonType;
    }

    /// <summary>
    /// Checks run in priority order: empty list, all loading, read failure (locked if the error is
    /// insufficient permission), unknown, submit failure, reverting or pending revert, submitting
    /// or pending commit, pendingCommit, otherwise ready. Example: sources in submitting and
    /// readFailed give readFailed. An empty list gives ready.
    /// </summary>
    protected virtual SetupDataSourceState DeterminePageState_() {
      if (!m_dataSources.Any()) {
        return SetupDataSourceState.s_ready;
      }

      if (m_dataSources.All(d => d.State == SetupDataSourceState.s_loading)) {
        return SetupDataSourceState.s_loading;
      }

      ISetupDataSource dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_readFailed);
      if (dataSource != null) {
        return dataSource.Error == FormsErrorCode.s_InsufficientPermission ?
            SetupDataSourceState.s_locked :
            SetupDataSourceState.s_readFailed;
      }

      dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_unknown);
      if (dataSource != null) {
        return SetupDataSourceState.s_unknown;
      }

      dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_submitFailed);
      if (dataSource != null) {
        return SetupDataSourceState.s_submitFailed;
      }

      dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_reverting || d.IsPendingRevert);
      if (dataSource != null) {
        return SetupDataSourceState.s_reverting;
      }

      dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_submitting || d.IsPendingCommit);
      if (dataSource != null) {
        return SetupDataSourceState.s_submitting;
      }

      dataSource = m_dataSources.FirstOrDefault(d => d.State == SetupDataSourceState.s_pendingCommit);
      if (dataSource != null) {
        return SetupDataSourceState.s_pendingCommit;
      }

      return SetupDataSourceState.s_ready;
    }

    protected void ClearPendingCommitResults_() {
      m_pendingCommits.Clear();
    }

    #region Convenience methods

    /// <summary>
    /// Returns the same command as CancelCommand.
    /// </summary>
    public Command CancelAndClose {
      get {
        return CancelCommand;
      }
    }
    protected static readonly Logger ms_logger = new Logger("GuiClr.Setup.SetupPage");

    #endregion
  }
}
