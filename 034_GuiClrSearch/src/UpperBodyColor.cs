namespace GuiClr.Search
{
}
