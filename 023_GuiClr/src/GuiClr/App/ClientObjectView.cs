/*
 * Pairs a native view Uuid pointer with a ViewPanel held in m_pSourcePanel and reports View as
 * RefType; Dispose runs Dispose(true) and then suppresses finalization.
 */
using System;

using Eagle;
using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectView : ClientRefObject, IDisposable
    {
        public unsafe Uuid* m_view;
        public ViewPanel m_pSourcePanel;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.View;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
