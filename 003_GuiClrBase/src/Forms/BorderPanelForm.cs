/*
 * Provides a container with four BorderPanels, one per edge, around a fill panel. During a drag,
 * BorderPanel calls GetAvailableSpace to learn how much the form can still give along the dragged
 * axis.
 */
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Base.Forms
{
	public class BorderPanelForm : ContainerControl
	{
		protected BorderPanel m_pTopPanel;
		protected BorderPanel m_pBottomPanel;
		protected BorderPanel m_pLeftPanel;
		protected BorderPanel m_pRightPanel;
		protected Panel m_pFillPanel;

		/////////////////////////
		#region Constructors/Destructors

		public BorderPanelForm()
		{
			try
			{
				Construct_();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Sums the thickness of every top- or bottom-docked child (for vertical) or left- or
		/// right-docked child (for horizontal), adds the positive minimum size of the fill panel's
		/// first child, and subtracts the total from the client size. Example: width 800, left 150,
		/// right 100, fill child minimum width 300 gives 250. Fill-docked children are not counted,
		/// and the result can be negative.
		/// </summary>
		public int GetAvailableSpace(bool horizontal)
		{
			int nTotalSpaceRequired = 0;
			foreach (Control control in Controls)
			{
				switch (control.Dock)
				{
					case DockStyle.Top:
					case DockStyle.Bottom:
						if (!horizontal)
							nTotalSpaceRequired += control.Height;
						break;
					case DockStyle.Left:
					case DockStyle.Right:
						if (horizontal)
							nTotalSpaceRequired += control.Width;
						break;
				}
			}
			if (m_pFillPanel.Controls.Count > 0)
			{
				Control control = m_pFillPanel.Controls[0];
				Size size = control.MinimumSize;
				if (horizontal)
				{
					if (size.Width > 0)
						nTotalSpaceRequired += size.Width;
				}
				else
				{
					if (size.Height > 0)
						nTotalSpaceRequired += size.Height;
				}
			}

			int nSizeAvailable = (horizontal ? ClientSize.Width : ClientSize.Height);

			return (nSizeAvailable - nTotalSpaceRequired);
		}

		#endregion

		#region Properties

		public BorderPanel TopPanel
		{
			get { return (m_pTopPanel); }
		}

		public BorderPanel BottomPanel
		{
			get { return (m_pBottomPanel); }
		}

		public BorderPanel LeftPanel
		{
			get { return (m_pLeftPanel); }
		}

		public BorderPanel RightPanel
		{
			get { return (m_pRightPanel); }
		}

		public Panel FillPanel
		{
			get { return (m_pFillPanel); }
		}

		#endregion

		#region Private Member Functions

		private void Construct_()
		{
			// Create our panels.
			m_pLeftPanel = new BorderPanel(this, BorderPanelSide.Left);
			m_pRightPanel = new BorderPanel(this, BorderPanelSide.Right);
			m_pTopPanel = new BorderPanel(this, BorderPanelSide.Top);
			m_pBottomPanel = new BorderPanel(this, BorderPanelSide.Bottom);
			// The fill panel is added first so it is docked last and takes whatever the border
			// panels leave.
			Panel pFillPanel = new Panel();
			m_pFillPanel = pFillPanel;
			pFillPanel.Dock = DockStyle.Fill;
			Controls.Add(m_pFillPanel);
			Controls.Add(m_pLeftPanel);
			Controls.Add(m_pRightPanel);
			Controls.Add(m_pTopPanel);
			Controls.Add(m_pBottomPanel);
		}

		private void Destruct_()
		{
			// The null checks and the nulling of each field make a repeated call do nothing.
			if (m_pLeftPanel != null)
				m_pLeftPanel.Dispose();
			m_pLeftPanel = null;
			if (m_pRightPanel != null)
				m_pRightPanel.Dispose();
			m_pRightPanel = null;
			if (m_pTopPanel != null)
				m_pTopPanel.Dispose();
			m_pTopPanel = null;
			if (m_pBottomPanel != null)
				m_pBottomPanel.Dispose();
			m_pBottomPanel = null;
			if (m_pFillPanel != null)
				m_pFillPanel.Dispose();
			m_pFillPanel = null;
		}

		#endregion

		/////////////////////////
		// Overriden methods/events

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: skips Destruct_ so the child panels are not touched.
				base.Dispose(false);
			}
		}
	}
}
