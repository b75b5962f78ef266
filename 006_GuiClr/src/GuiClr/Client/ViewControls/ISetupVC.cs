/*
 * Contract for a setup page's view control: callers commit, revert or reset edits, read the page
 * state, error code and pending flags, subscribe to edit, state and commit events, and hold the
 * control through a reference count.
 */
using System.Runtime.InteropServices;
using CmnClient;

namespace GuiClr.Client.ViewControls
{
    public interface ISetupVC
    {
        void CommitChanges([MarshalAs(UnmanagedType.U1)] bool bIgnoreNonErrorResults);
        void RevertChanges();
        void RestoreDefaults();
        SetupPageState_t GetSetupPageState();
        int GetSetupPageError();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPendingCommit();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPendingRevert();

        event VoidHandler Edited;
        event SetupPageStateHandler PageStateChanged;
        event ResultIdHandler CommitDone;
        int IncreaseRefCount();
        void DecreaseRefCount();
    }
}
