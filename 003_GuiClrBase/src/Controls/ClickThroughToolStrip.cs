/*
 * Provides a menu strip and a tool strip that, when ClickThrough is set, change the answer to
 * WM_MOUSEACTIVATE after the default handling. If the default answer is MA_ACTIVATEANDEAT, which
 * activates the window and discards the click, the result is replaced with 1. Both classes share
 * identical logic.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
	public class ClickThroughMenuStrip : MenuStrip
	{

		/////////////////
		// Member functions

		public ClickThroughMenuStrip()
		{
			m_bClickThrough = false;
		}

		/////////////////
		// Properties

		public bool ClickThrough
		{
			get { return (m_bClickThrough); }
			set { m_bClickThrough = value; }
		}

		//////////////
		// Overriden methods

		protected override void WndProc(ref Message m)
		{
			// Default handling runs first so that its answer in m.Result can be checked and
			// replaced.
			base.WndProc(ref m);
			int WM_MOUSEACTIVATE = 33, MA_ACTIVATEANDEAT = 2;

			if (ClickThrough)
				if (m.Msg == WM_MOUSEACTIVATE && m.Result.ToInt32() == MA_ACTIVATEANDEAT)
					m.Result = new IntPtr(1);

		}

		/////////////////
		// Member variables

		private bool m_bClickThrough;
	}

	public class ClickThroughToolStrip : ToolStrip
	{

		/////////////////
		// Member functions

		public ClickThroughToolStrip()
		{
			m_bClickThrough = false;
		}

		/////////////////
		// Properties

		public bool ClickThrough
		{
			get { return (m_bClickThrough); }
			set { m_bClickThrough = value; }
		}
 
		//////////////
		// Overriden methods

		protected override void WndProc(ref Message m)
		{
			// Same order as in the menu strip: the base answer is produced, then overridden only
			// when ClickThrough is set.
			base.WndProc(ref m);
			int WM_MOUSEACTIVATE = 33, MA_ACTIVATEANDEAT = 2;

			if (ClickThrough)
				if (m.Msg == WM_MOUSEACTIVATE && m.Result.ToInt32() == MA_ACTIVATEANDEAT)
					m.Result = new IntPtr(1);

		}

		/////////////////
		// Member variables

		private bool m_bClickThrough;
	}
}
