/*
 * A command that passes a fixed Gid to a stored handler when executed; Dispose drops that handler.
 */
using System;

namespace GuiClr.App
{
    public class GidDelegateCommand : Command, IDisposable
    {
        private Gid m_gid;
        private GidHandler m_delegate;


        public GidDelegateCommand(Gid id, GidHandler gidDelegate)
        {
            m_gid = id;
            m_delegate = gidDelegate;
        }


        public GidDelegateCommand(string text, Gid id, GidHandler gidDelegate)
            : this(id, gidDelegate)
        {
            Text = text;
        }

        public virtual void Dispose()
        {
            // Removing from a null list yields null, so after Dispose the handler is gone and
            // Execute_ must not run.
            m_delegate = Delegate.Remove(null, m_delegate) as GidHandler;
        }

        protected override void Execute_()
        {
            m_delegate.Invoke(m_gid);
        }
    }
}
