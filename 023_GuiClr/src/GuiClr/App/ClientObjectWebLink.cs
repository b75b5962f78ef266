/*
 * Wraps a native Uuid pointer as a WebLink reference object; Dispose calls Dispose(true) and then
 * suppresses finalization, the standard dispose pattern.
 */
using System;

using Eagle;

using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectWebLink : ClientRefObject, IDisposable
    {
        public unsafe Uuid* m_id;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.WebLink;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
