namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// The setup events of the user-management view (edited, page state, commit done) under the
    /// name SetupPage casts to: the same base the text-transaction view has.
    /// </summary>
    public abstract class IUserMgmtVcEvents : ITextTransactVcEvents
    {
    }

    /// <summary>
    /// The view control behind the users, groups and e-mail alert pages: it tells its pages when
    /// the site's user database changed and how a test e-mail went. The engine half (the users and
    /// groups themselves) is the native client engine's.
    /// </summary>
    public partial class UserMgmtVC : IUserMgmtVcEvents
    {
        public event VoidHandler UserDbChanged;

        public event InteropTestEmailHandler TestEmailResponse;

        protected void raise_UserDbChanged()
        {
            VoidHandler handler = UserDbChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected unsafe void raise_TestEmailResponse(bool bSuccess, std.PackedValue* errorString)
        {
            InteropTestEmailHandler handler = TestEmailResponse;
            if (handler != null)
            {
                handler(bSuccess, errorString);
            }
        }
    }
}
