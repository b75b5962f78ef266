/*
 * Reports a changed attribute by its string key and its new Iota value.
 */
using GuiClr.Iotas;

namespace GuiClr.App
{
    public delegate void AttributeChangedHandler(string pKey, Iota pNewValue);
}
