namespace GuiClr.Directory
{
	using GuiClr.Iotas;
	/// <summary>
	/// Handlers the value changed event
	/// </summary>
	public delegate void ValueChangedHandler(string path, Iota value, bool bIsLastValue);
}
