// Stand-in for the native client engine's user-management model behind 006
// GuiClr.Client.ViewControls.UserMgmtVC (the engine is a host program that is not rebuilt here; see
// README). The engine kept a site's users and groups and sent the pages' edits to the server; this
// stand-in holds none, so there is never an edit to send, revert or reset, and no setup error. A
// test e-mail (006 EmailAddressesControl) is answered from the addresses, as no mail server is
// behind it.
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Client.ViewControls
{
    public partial class UserMgmtVC
    {
        /// <summary>
        /// Raises TestEmailResponse at once: sent when every address is a well-formed one, else
        /// failed with the first that is not as the error text.
        /// </summary>
        public unsafe void SendTestEmail(IEnumerable<string> addresses)
        {
            string bad = addresses.FirstOrDefault(a => !NativeBridge.StringOps.IsProperEmailString(a));
            std.PackedValue error = default(std.PackedValue);
            std.o* text = Owl.Native.NewString(bad);
            // The native string value: an 8-byte header, then the string, whose text it now owns.
            System.Buffer.MemoryCopy(text, (byte*)&error + 8, sizeof(std.o), sizeof(std.o));
            Owl.Native.Delete(text);
            try
            {
                raise_TestEmailResponse(bad == null, &error);
            }
            finally
            {
                std.PackedValue.DestroyValue(&error);
            }
        }

        protected override unsafe boost.ModelPtr* CreateModel_(boost.ModelPtr* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public override void CommitChanges(bool bIgnoreNonErrorResults)
        {
        }

        public override void RevertChanges()
        {
        }

        public override void RestoreDefaults()
        {
        }

        public override int GetSetupPageError()
        {
            return 0;
        }
    }
}
