/*
 * Wraps a native Uuid pointer as a Map reference object; Dispose calls Dispose(true) and then
 * suppresses finalization, the standard dispose pattern.
 */
using System;

using Eagle;

using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectMap : ClientRefObject, IDisposable
    {
        public unsafe Uuid* m_map;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.Map;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
