/*
 * Wraps a ChildPanel as a Panel-type reference object; the constructor stores the given panel as
 * it is, null included, in m_pPanel.
 */
using GuiClr.Base;
using GuiClr.Base.Controls;

namespace GuiClr.App
{
    public class ClientObjectPanel : ClientRefObject
    {
        public ChildPanel m_pPanel;
        public ClientObjectPanel(ChildPanel pPanel)
        {
            m_pPanel  = pPanel;
        }
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.Panel;
            }
        }
    }
}
