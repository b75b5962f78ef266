/*
 * A user control that lists check boxes inside a scrollable inner panel, optionally framed by a
 * group box captioned with the control's Text. Text changes, size changes and the SmallBorders
 * setter all rerun DoLayout_. DoLayout_ positions the panel and each box and records the size the
 * content needs as IdealSize. Check changes are forwarded as UserCheckedChanged unless suppressed,
 * and the list can be sorted by caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dict = Eagle.Dictionary;

namespace GuiClr.ControlTemplates
{
	partial class CheckBoxGroupPanel : UserControl
	{
		/// <summary>
		/// While true, OnCheckedChanged_ does not forward changes as UserCheckedChanged.
		/// </summary>
		private bool m_bSuppressCheckedChanged;
		private bool m_bSmallBorders;
		private bool m_bSort;
		private UserControl m_pPanel;
		private GroupBox m_pGroupBox;
		/// <summary>
		/// Width and height the content needs, recomputed on each layout and returned by IdealSize.
		/// </summary>
		private Size m_preferredSize;
		private List<CheckBox> m_checkBoxList;
		private unsafe Dict* m_idDict;

		public CheckBoxGroupPanel()
		{
			bool bDispose = false;
			try
			{
				Construct_();
				
				bDispose = true;
			}
			finally
			{
				if(!bDispose)
					base.Dispose(true);
			}
		}

		public GuiClr.Client.SetupWindows.ClientSettingsArchiveItem_t Value
		{
			get; set;
		}
		public GuiClr.Client.SetupWindows.ClientSettingsArchiveItem_t Editable
		{
			private get; set;
		}

		public Size IdealSize => m_preferredSize;

		public bool SmallBorders
		{
			set
			{
				// Only a real change triggers a new layout, so setting the current value does
				// nothing.
				if(m_bSmallBorders != value)
				{
					m_bSmallBorders = value;
					DoLayout_();
				}
			}
		}

        #region UserCheckedChanged event implementation
        public event EventHandler UserCheckedChanged;

        protected void raise_UserCheckedChanged(Object value0, EventArgs value1)
        {
            // Copying the handler first means the call uses the subscriber list seen at the null
            // check, even if a handler is unsubscribed in between.
            var evt = UserCheckedChanged;
            if(evt != null)
                evt(value0, value1);
        }
        #endregion UserCheckedChanged event implementation
		
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					// dispose-only, i.e. non-finalizable logic
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					// finalizer logic
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		
		private unsafe void Construct_()
		{
			m_bSmallBorders = false;
			m_bSuppressCheckedChanged = false;
			m_bSort = false;
			m_checkBoxList = new List<CheckBox>();
			m_idDict = Dict.Construct();

			TextChanged += OnTextChanged_;
			SizeChanged += OnSizeChanged_;
			
			m_pPanel = new UserControl();
			Controls.Add(m_pPanel);
			m_pPanel.AutoScroll = true;
			// Lays out once at construction, so the panel is placed before any text or size change
			// arrives.
			DoLayout_();
		}
		
		private void OnCheckedChanged_(object sender, System.EventArgs e)
		{
			if(!m_bSuppressCheckedChanged)
				raise_UserCheckedChanged(sender, e);
		}
		
		private void OnTextChanged_(object sender, System.EventArgs e)
		{
			// The group box is created only on the first text change; SendToBack keeps it behind
			// the panel.
			if(m_pGroupBox == null) {
				m_pGroupBox = new GroupBox();
				Controls.Add(m_pGroupBox);
				m_pGroupBox.SendToBack();
			}
			m_pGroupBox.Text = Text;
			DoLayout_();
		}
		
		private void OnSizeChanged_(object sender, System.EventArgs e)
		{
			DoLayout_();
		}
		
		private void DoLayout_()
		{
			int y = 0;
			int totalWidth = 0;
			
			Size tmpSize;
			tmpSize = ClientSize;
			int usableWidth = tmpSize.Width;
			tmpSize = ClientSize;
			int usableHeight = tmpSize.Height;
			
			int groupBoxBufferSide;
			if(m_bSmallBorders)
				groupBoxBufferSide = GuiClr.Layout.s_groupBoxBufferSideSmall;
			else
				groupBoxBufferSide = GuiClr.Layout.s_groupBoxBufferSide;

			int groupBoxBufferTop;
			if(m_bSmallBorders)
				groupBoxBufferTop = GuiClr.Layout.s_groupBoxBufferTopSmall;
			else
				groupBoxBufferTop = GuiClr.Layout.s_groupBoxBufferTop;
			
			int groupBoxBufferBottom;
			if(m_bSmallBorders)
				groupBoxBufferBottom = GuiClr.Layout.s_groupBoxBufferBottomSmall;
			else
				groupBoxBufferBottom = GuiClr.Layout.s_groupBoxBufferBottom;

			int panelX = 0;
			// With a group box, the panel is inset. For example, a 200 by 100 client area with a
			// side buffer of 8, a top buffer of 16 and a bottom buffer of 8 gives a panel 184 by
			// 76 at (8, 16).
			if(m_pGroupBox != null) {
				panelX = groupBoxBufferSide;
				y = groupBoxBufferTop;
				usableWidth -= groupBoxBufferSide * 2;
				usableHeight -= groupBoxBufferTop + groupBoxBufferBottom;
			}
			GuiClr.Layout.Position(m_pPanel, panelX, y);
			GuiClr.Layout.Stretch(m_pPanel, usableWidth, usableHeight);
			
			int checkBoxY = 0;
			foreach(var checkBox in m_checkBoxList) {
				// AutoScrollPosition is negative when the panel is scrolled, so adding it keeps
				// the boxes placed relative to the scrolled content.
				Point scrollPosition = m_pPanel.AutoScrollPosition;
				GuiClr.Layout.Position(checkBox, scrollPosition.X, scrollPosition.Y + checkBoxY);
				GuiClr.Layout.Stretch(checkBox, usableWidth, checkBox.PreferredSize.Height);
				int checkBoxWidth = checkBox.PreferredSize.Width + panelX;
				if(m_pGroupBox != null)
					checkBoxWidth += GuiClr.Layout.s_groupBoxBufferSide;
				totalWidth = checkBoxWidth > totalWidth ? checkBoxWidth : totalWidth;
				y += (checkBox.Height + GuiClr.Layout.s_controlBuffer);
				checkBoxY += (checkBox.Height + GuiClr.Layout.s_controlBuffer);
			}

			if(m_pGroupBox != null) {
				GuiClr.Layout.Position(m_pGroupBox, 0, 0);
				GuiClr.Layout.Stretch(m_pGroupBox, ClientSize.Width, ClientSize.Height);
				totalWidth += groupBoxBufferSide;
				// y now covers the top buffer, each box with its spacing, and the bottom buffer,
				// which gives the preferred height.
				y += groupBoxBufferBottom;
			}

			Size tmpSize2 = new Size(totalWidth, y);
			m_preferredSize = tmpSize2;
		}
		
		private void Sort_()
		{
			m_checkBoxList.Sort(Compare_);
		}
		
		private static int Compare_(CheckBox x, CheckBox y)
		{
			// Orders the boxes by caption using String.Compare's culture-sensitive comparison.
			return System.String.Compare(x.Text, y.Text);
		}
		
	}
}
