using System;

namespace GuiClr.Setup
{
    /// <summary>
    /// The buttons a setup page shows, as flags. SetupPage reads the s_ names; their values are
    /// those of the older pages' SetupButton_t (ok, cancel, apply, restoreDefaults,
    /// applyToDevices), with accept as ok and cancel and close as its own bit. The pages name the
    /// same buttons in other words: each such name stands for the button it means. Buttons that
    /// SetupPage has no command for (add, edit, export...) get bits of their own and show nothing.
    /// </summary>
    [Flags]
    public enum SetupButtonType
    {
        NoButtons = 0,
        s_ok = 1,
        s_cancel = 2,
        s_apply = 4,
        s_restoreDefaults = 8,
        s_applyToAllDevices = 16,
        s_close = 32,
        s_accept = s_ok | s_cancel,

        Ok = s_ok,
        OK = s_ok,
        Yes = s_ok,
        Done = s_ok,
        SaveAndClose = s_ok,
        Cancel = s_cancel,
        CancelButton = s_cancel,
        No = s_cancel,
        Undo = s_cancel,
        Apply = s_apply,
        ApplyButton = s_apply,
        Save = s_apply,
        SaveButton = s_apply,
        Commit = s_apply,
        Submit = s_apply,
        RestoreDefaults = s_restoreDefaults,
        Restore = s_restoreDefaults,
        Default = s_restoreDefaults,
        Defaults = s_restoreDefaults,
        DefaultsButton = s_restoreDefaults,
        Close = s_close,
        OkCancel = s_ok | s_cancel,
        OkApplyCancelClose = s_ok | s_apply | s_cancel | s_close,
        All = s_ok | s_cancel | s_apply | s_restoreDefaults,

        Add = 64,
        Edit = 128,
        Delete = 256,
        Export = 512,
        Assign = 1024,
        Refresh = 2048,
        Previous = 4096,
        Enabled = 8192,
    }
}
