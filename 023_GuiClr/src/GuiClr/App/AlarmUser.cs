/*
 * Pairs an id with a timeout. The parameterless constructor leaves both at their default values,
 * and Dispose has an empty overridable hook that subclasses can use.
 */
using System;

namespace GuiClr.App
{
    public class AlarmUser : IDisposable
    {
        Gid m_gid;
        TimeSpan m_timeout;

        public AlarmUser( Gid id, TimeSpan timeout )
        {
            m_gid = id;
            m_timeout = timeout;
        }

        public AlarmUser()
        {
        }

        public Gid Id
        {
            get { return m_gid; }
        }

        public TimeSpan Timeout
        {
            get { return m_timeout; }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
        }
    }
}
