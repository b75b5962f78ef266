using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;


using GuiClr.Client.ViewControls;

namespace GuiClr.ControlTemplates
{
	///	<summary>
	///	A scrolling list of check boxes, optionally framed by a group box.
	///	</summary>
	internal partial class CheckBoxListPanel : UserControl
	{
		#region Construction and destruction

		public CheckBoxListPanel()
		{
			bool bSet = false;
			
			try
			{
				Construct_();
				bSet = true;
			}

			finally
			{
				// Releases whatever Construct_ created before it threw.
				if (!bSet)
					base.Dispose(true);
			}
		}

		private void Construct_()
		{
			m_bSmallBorders = false;
			m_bSuppressCheckedChanged = false;
			m_bSort = false;
			m_checkBoxList = new List<CheckBox>();
			m_idDict = new Dictionary<uint, CheckBox>();

			TextChanged += new EventHandler(OnTextChanged_);
			this.SizeChanged += new EventHandler(OnSizeChanged_);

			m_pPanel = new UserControl();
			this.Controls.Add(m_pPanel);
			// AutoScroll is on the inner panel, so check boxes scroll inside the group box frame.
			m_pPanel.AutoScroll = true;

			// Runs once so IdealSize holds a value before any text or size change.
			DoLayout_();
		}
	
		#endregion

		///	<summary>
		///	The size the panel needs to show all its check boxes, as computed by
		///	the last layout.
		///	</summary>
		public Size IdealSize
		{
			get
			{
				return m_preferredSize;
			}
		}

		///	<summary>
		///	Uses small margins on all the borders, like between buttons on a button
		///	bar.
		///	</summary>
		
		public bool SmallBorders
		{
			set
			{
				// Layout reruns only on a real change.
				if (m_bSmallBorders != value)
				{
					m_bSmallBorders = value;

					DoLayout_();
				}
			}
		}
		
		public event EventHandler UserCheckedChanged;

		///	<summary>
		///	Creates the group box on first use and shows this control's text as
		///	its caption.
		///	</summary>

		private void OnTextChanged_(
			object sender,
			System.EventArgs e )
		{
			// No group box exists until Text is first set, so untitled panels get no frame.
			if (m_pGroupBox == null)
			{
				//	Create the user controls group border.

				m_pGroupBox = new System.Windows.Forms.GroupBox();
				this.Controls.Add(m_pGroupBox);
				// Sent to back so the frame draws behind the scrolling panel.
				m_pGroupBox.SendToBack();
			}

			m_pGroupBox.Text = this.Text;

			DoLayout_();
		}

		private void OnCheckedChanged_(
			object sender,
			System.EventArgs e )
		{
			// Changes made by code set this flag so only user clicks raise UserCheckedChanged.
			if (!m_bSuppressCheckedChanged)
			{
				if (UserCheckedChanged != null)
					UserCheckedChanged(sender, e);
			}
		}

		private void OnSizeChanged_(
			object sender,
			System.EventArgs e )
		{
			DoLayout_();
		}

		///	<summary>
		///	Sets the size of the panel and puts the group box around it.
		///	</summary>

		private void DoLayout_()
		{
			int xTrim = 0;
			int yMark = 0;

			int xMax = 0;

			int xSize = this.ClientSize.Width;
			int ySize = this.ClientSize.Height;

			int xBufL;

			if (m_bSmallBorders)
				xBufL = GuiClr.Layout.s_groupBoxBufferSideSmall;
			else
				xBufL = GuiClr.Layout.s_groupBoxBufferSide;

			int xBufR;

			if (m_bSmallBorders)
				xBufR = GuiClr.Layout.s_groupBoxBufferSideSmall;
			else
				xBufR = GuiClr.Layout.s_groupBoxBufferSide;
	
			int yBufT;

			if (m_bSmallBorders)
				yBufT = GuiClr.Layout.s_groupBoxBufferTopSmall;
			else
				yBufT = GuiClr.Layout.s_groupBoxBufferTop;
			
			int yBufB;

			if (m_bSmallBorders)
				yBufB = GuiClr.Layout.s_groupBoxBufferBottomSmall;
			else
				yBufB = GuiClr.Layout.s_groupBoxBufferBottom;

			// Margins are applied only with a group box; without one the panel fills the whole
			// client area.
			if (m_pGroupBox != null)
			{
				xTrim = xBufL;
				yMark = yBufT;

				xSize -= (xBufL + xBufR);
				ySize -= (yBufT + yBufB);
			}

			//	Position/stretch the top panel in the client area including
			//	the group box.

			GuiClr.Layout.Position(
				m_pPanel,
				xTrim,
				yMark );

			GuiClr.Layout.Stretch(
				m_pPanel,
				xSize,
				ySize );

			int y = 0;

			foreach (CheckBox checkBox in m_checkBoxList)
			{
				//	Separate each with the normal inter-control buffer.
				
				GuiClr.Layout.Position(
					checkBox,
					m_pPanel.AutoScrollPosition.X,
					m_pPanel.AutoScrollPosition.Y + y );

				GuiClr.Layout.Stretch(
					checkBox,
					xSize,
					checkBox.PreferredSize.Height );

				//	Calculate our preferred width by checking
				//	our preferred widths.
				
				int xUserFormSize = checkBox.PreferredSize.Width + xTrim;
				
				// Adds the side buffer even with small borders; e.g. width 80, xTrim 6 and buffer
				// 10 give 96 before the right border.
				if ( m_pGroupBox != null )
					xUserFormSize += GuiClr.Layout.s_groupBoxBufferSide;

				xMax = ( xUserFormSize > xMax ) ? xUserFormSize : xMax;

			
				// yMark starts at the top buffer and grows by each box plus the spacing; y tracks
				// only the offset inside the panel.
				yMark += checkBox.Height +
					GuiClr.Layout.s_controlBuffer;

				y += checkBox.Height +
					GuiClr.Layout.s_controlBuffer;
			}

			//	Put the group box around everything.

			if (m_pGroupBox != null)
			{
				GuiClr.Layout.Position(
					m_pGroupBox,
					0,
					0 );

				GuiClr.Layout.Stretch(
					m_pGroupBox,
					ClientSize.Width,
					ClientSize.Height );

				// Right and bottom borders are added once, after the widest box and the last row.
				xMax += xBufR;
				yMark += yBufB;
			}

			//	Cache our size.

			m_preferredSize = new Size( xMax, yMark );
		}

		private void Sort_()
		{
			m_checkBoxList.Sort( Compare_ );
		}

		static private int Compare_( CheckBox x, CheckBox y )
		{
			// Ordinal-free culture comparison of the captions; null texts sort first.
			return String.Compare(x.Text, y.Text);
		}

		#region	Component Designer generated code

		///	<summary>
		///	Unhooks the layout handlers Construct_ attached; the panel, the group box and the
		///	check boxes are child controls, which the base disposes.
		///	</summary>
		private void Destruct_()
		{
			TextChanged -= new EventHandler(OnTextChanged_);
			this.SizeChanged -= new EventHandler(OnSizeChanged_);
		}

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Overridden from System.ComponentModel.Component.</remarks>
		protected override void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				try
				{
					Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					base.Dispose(false);
				}
			}
		}

		#endregion
		
		///	<summary>
		///	Small borders.
		///	</summary>
		
		bool m_bSmallBorders;
			
		bool m_bSort;
		///	<summary>
		///	Scrolling panel that holds the check boxes.
		///	</summary>
		private System.Windows.Forms.UserControl m_pPanel;

		private System.Windows.Forms.GroupBox m_pGroupBox;

		///	<summary>
		///	Our layout.
		///	</summary>

		private System.Drawing.Size	m_preferredSize;

		///	<summary>
		///	The check boxes, in display order.
		///	</summary>

		private List<CheckBox> m_checkBoxList;
		private Dictionary<uint, CheckBox> m_idDict;
		bool m_bSuppressCheckedChanged;
	}
}
