namespace GuiClr
{
}
