namespace GuiClr.Primitives {
}
