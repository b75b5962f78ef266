namespace GuiClr.ControlTemplates
{
	partial class CheckBoxGroupPanel
	{
		/// <summary>
		/// Unhooks the layout handlers Construct_ attached (as CheckBoxListPanel does) and frees the
		/// native id dictionary; the panel, group box and check boxes are child controls, which the
		/// base disposes.
		/// </summary>
		private unsafe void Destruct_()
		{
			TextChanged -= OnTextChanged_;
			SizeChanged -= OnSizeChanged_;
			Module1.FreeAuto(ref m_idDict);
		}
	}
}
