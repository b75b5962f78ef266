/*
 * Adds six events to the text-transaction setup view control: text-source, data-format and
 * watch-group changes, capture results, errors and setup initiation. Each event has a protected
 * raise_ helper that takes a snapshot of the handler and calls it only when something is
 * subscribed. Pointer arguments are passed to handlers exactly as given, so a handler reads the
 * caller's memory directly and gets no copy of it.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Client.ViewControls
{
    public partial class TextTransactSetupVC : TextTransactSetupVCBase
    {
        public event VoidHandler TextSourcesChanged;
        public event VoidHandler DataFormatsChanged;
        public event VoidHandler WatchGroupsChanged;
        public event InteropTextTransactCaptureHandler CaptureResult;
        public event StringHandler Error;
        public event InteropInitiateTTxSetupHandler InitiateTTxSetup;

        protected void raise_TextSourcesChanged()
        {
            VoidHandler raiseEvent = this.TextSourcesChanged;
            if (raiseEvent != null)
            {
                raiseEvent();
            }
        }

        protected void raise_DataFormatsChanged()
        {
            VoidHandler raiseEvent = this.DataFormatsChanged;
            if (raiseEvent != null)
            {
                raiseEvent();
            }
        }

        protected void raise_WatchGroupsChanged()
        {
            VoidHandler raiseEvent = this.WatchGroupsChanged;
            if (raiseEvent != null)
            {
                raiseEvent();
            }
        }

        protected unsafe void raise_CaptureResult(uint* value0, std.MovableBuffer* value1, [MarshalAs(UnmanagedType.U1)] bool value2)
        {
            InteropTextTransactCaptureHandler raiseEvent = this.CaptureResult;
            if (raiseEvent != null)
            {
                // The value0 and value1 pointers go through unchanged, while value2 is passed by
                // value.
                raiseEvent(value0, value1, value2);
            }
        }

        protected unsafe void raise_Error(std.PackedValue* value0)
        {
            StringHandler raiseEvent = this.Error;
            if (raiseEvent != null)
            {
                raiseEvent(value0);
            }
        }

        protected unsafe void raise_InitiateTTxSetup(Eagle.Uuid* value0, int value1, Dev.DeviceId* value2, uint value3)
        {
            InteropInitiateTTxSetupHandler raiseEvent = this.InitiateTTxSetup;
            if (raiseEvent != null)
            {
                // Both pointers and both plain values are handed on in the order they arrived;
                // nothing is read or checked here.
                raiseEvent(value0, value1, value2, value3);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            // This only forwards to the inherited cleanup in ViewModelHost, which runs OnDetach_
            // when b is true and then frees the native model.
            base.Dispose(b);
        }
    }
}
