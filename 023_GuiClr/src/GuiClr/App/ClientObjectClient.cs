/*
 * Marks a client reference object: its RefType override always reports
 * ClientRefObjectType_t.Client, and the class adds no state.
 */
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr.App
{
    public class ClientObjectClient : ClientRefObject
    {
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.Client;
            }
        }
    }
}
