/*
 * Adds a write-only label key and its own native numeric handle to the signed-byte mapped combo
 * box. S8NumericInfoItemComboBox_t adds only a public parameterless constructor.
 */
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	internal class LabelledNumericControl : SByteMappedValueInfoItemComboBoxControl
	{
		private string m_pLabelKey;

		public string LabelKey { set { m_pLabelKey = value; } }

		unsafe private NumericInfoItemNativeImpl* NumericNativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.NumericNativeHandle m_pNativeImpl;

		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				try
				{
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						// Runs only on the disposing path, and is freed even if base.Dispose
						// throws.
						m_pNativeImpl.Dispose();
					}
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	internal class S8NumericInfoItemComboBox_t : LabelledNumericControl
	{
		public S8NumericInfoItemComboBox_t()
		{
		}
	}
}
