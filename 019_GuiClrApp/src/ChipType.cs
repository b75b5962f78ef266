namespace GuiClr.App
{
    /// <summary>
    /// Lower-case names; body is 0 and face is 1.
    /// </summary>
    public enum ChipType
    {
        body = 0,
        face = 1,
        // The name 029's chip boxes use.
        Face = face
    }
}
