/*
 * Holds a text-source reference: a native SourceAddress pointer plus a stream mode that the Mode
 * property reads and writes with no checks, reported as TextSource by RefType. Dispose runs
 * Dispose(true) and then suppresses finalization.
 */
using System;

using CmnClient.Models;
using CmnSys;
using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectTextSource : ClientRefObject, IDisposable
    {
        public unsafe SourceAddress* m_source;
        public StreamMode_t m_mode;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.TextSource;
            }
        }
        public StreamMode_t Mode
        {
            get
            {
                return m_mode;
            }
            set
            {
                m_mode = value;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
