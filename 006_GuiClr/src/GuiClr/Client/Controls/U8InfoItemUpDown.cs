
/*
 * Adds only a constructor that passes the text holder to the base control.
 */
namespace GuiClr.Client.Controls
{
    class U8InfoItemUpDown : InfoItemUpDown
    {
        public U8InfoItemUpDown(IInfoItemTextHolder pTextBoxHolder) : 
            base(pTextBoxHolder)
        {
        }
    }
}
