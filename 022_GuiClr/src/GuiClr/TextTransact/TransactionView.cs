using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Eagle;
using GuiClr.App;
using GuiClr.TextTransact;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using NativeHandles;
namespace GuiClr.TextTransact
{
#region Helper Search Classes

/// <summary>
/// Orders transactions by vertical position, so the list it searches must be sorted by Y with no
/// overlaps.
/// </summary>
internal sealed class LocationSearch : IComparer<Transaction, int>
{
	/// <summary>
	/// Returns 0 if source is contained by target, -1 if less than target, 1 if greater then target
	/// </summary>
	/// <param name="source"></param>
	/// <param name="target"></param>
	/// <returns></returns>
	public int Compare(Transaction source, ref int cy)
	{
		// Both edges are inclusive, so a point exactly on the boundary between two adjacent
		// transactions matches whichever one the search reaches first.
		if ((cy >= source.Y) && (cy <= source.Y + source.Height))
		{
			return 0;
		}
		else if (cy < source.Y)
		{
			return -1;
		}
		
		return 1;
	}

}

/// <summary>
/// Orders transactions by time and expects the list to be sorted by StartTime.
/// </summary>
internal sealed class TimeSearch : IComparer<Transaction, DateTime>
{
	/// <summary>
	/// Returns 0 if source is contained by target, -1 if less than target, 1 if greater then target
	/// </summary>
	/// <param name="source"></param>
	/// <param name="target"></param>
	/// <returns></returns>
	public int Compare(Transaction source, ref DateTime time)
	{
		// The interval is inclusive at both ends, so an instant equal to EndTime still counts as
		// inside the transaction.
		if ((time >= source.StartTime) && (time <= source.EndTime))
		{
			return 0;
		}
		else if (time < source.StartTime)
		{
			return -1;
		}
		
		return 1;
	}

}

/// <summary>
/// Finds a line only by an exact timestamp match. On a miss, the search falls back to the last line
/// that is earlier.
/// </summary>
internal sealed class LineSearch : IComparer<TransactionLine, DateTime>
{
	/// <summary>
	/// Returns 0 if source is contained by target, -1 if less than target, 1 if greater then target
	/// </summary>
	/// <param name="source"></param>
	/// <param name="target"></param>
	/// <returns></returns>
	public int Compare(TransactionLine source, ref DateTime time)
	{
		// Several lines can share one timestamp, and any of them may match. GetLineBounds_ later
		// widens the match to the whole run.
		if (source.timestamp == time)
		{
			return 0;
		}
		else if (time < source.timestamp)
		{
			return -1;
		}
		
		return 1;
	}

}

#endregion


public partial class TransactionView:ChildPanel
{
	private readonly VScrollBar m_vScrollBar = new VScrollBar();
	private readonly HScrollBar m_hScrollBar = new HScrollBar();
	private WindowlessBitmapButton m_pDeviceButton;
	private Rectangle m_viewRect;
	private bool m_bBindToTimeline					= false;
	private bool m_bAllowDragDrop					= false;
	private bool m_bMouseDrag						= false;
	private Point m_mouseLocation					= new System.Drawing.Point(-1, -1);
	private Point m_mouseDownLocation			= Point.Empty;
	
	
	private readonly TextTransactHandle m_pTextTransactVC;
	private StreamGroupVC m_pStreamGroupVC		= null;
	private Size m_workspaceSize				= Size.Empty;
	static private Brush ms_pTransactionBrush	= SystemBrushes.Window;
	static private Pen ms_pTransactionBorderPen	= SystemPens.ControlDarkDark;
	static private Brush ms_pShadowBrush;
	static private Pen ms_pHilightPen;
	static private Brush ms_pHilightBrush;
	static private uint ms_bufferLines;
	readonly List<Transaction> m_transactions	= new List<Transaction>();
	readonly Dictionary<long, Transaction> m_idMap = new Dictionary<long, Transaction>();
	ChildPanelToolbar m_pToolbar				= null;
	readonly DateTimeFormatter m_dateTimeFormatter = new DateTimeFormatter();
	DateTime m_currentTime;
	int m_selectedTransaction					= -1;
	int m_selectedLine							= -1;
	DateTime m_selectedStartTime;
	DateTime m_selectedEndTime;
	static private Point[] ms_pageBreakPoints	= null;
	static private Pen ms_pPageBreakPen			= null;
	static private Pen ms_pPageBreakEdgePen		= null;
	int m_hotTransaction						= -1;
	int m_hotLine								= -1;
	String m_pName;
	String m_pTextSourceErrorMsg;
	String m_pDeviceErrorMsg;
	List<Transaction> m_pStaticTransactions;
	
	#region Icons
	static private Bitmap ms_pDeviceButtonImage		= null;
	static private Bitmap ms_pDeviceButtonHotImage	= null;
	#endregion
	
	#region Search Helpers
	
	static IComparer<Transaction, Int32> ms_pLocationSearch;
	static IComparer<Transaction, DateTime> ms_pTimeSearch;
	static IComparer<TransactionLine, DateTime> ms_pLineSearch;
	
	#endregion


#region Construction

	static TransactionView()
	{
		Color color = SystemColors.AppWorkspace;
		ms_pShadowBrush = new SolidBrush(ColourHelper.AdjustColour(ref color, .75));

		Color color2;
		color2 = SystemColors.Highlight;
		ms_pHilightPen = new Pen(Color.FromArgb(120, color2));

		Color color3;
		color3 = SystemColors.Highlight;
		ms_pHilightBrush = new SolidBrush(Color.FromArgb(50, color3));

		// The buffer line count is read once for all instances.
		ms_bufferLines = (UInt32) Module1.txl();
		Random random = new Random();
		const int widthPerPage	= 500;
		int x = 0;
		List<Point> points = new List<Point>();
		// Builds one jagged page-break polyline 500 pixels wide. Points alternate between a deep
		// jiggle (10 to 15) and a shallow one (0 to 5), with x steps of 15 to 34, so the loop
		// always ends once x reaches 500.
		for (bool i = true; ; i = !i)
		{
			int bottomJiggle1F = i ? 16 : 6;
			int topJiggle1F = i ? 10 : 0;
			Point point = new Point(x, random.Next(topJiggle1F, bottomJiggle1F));
			points.Add(point);
			x += random.Next(15, 35);
			if (x >= widthPerPage)
			{
				break;
			}
		}
		TransactionView.ms_pPageBreakPen = new Pen(Color.FromArgb(100, 100, 100, 100), 8.0f);
		TransactionView.ms_pPageBreakEdgePen = new Pen(Color.FromArgb(50, 50, 50, 50));
		TransactionView.ms_pPageBreakPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
		int immaJiggleTheLastPoint;
		ms_pageBreakPoints = points.ToArray();
		Point[] pageBreakPoints;
		// The last point is pinned to the full page width so that tiled copies join with no gap.
		ms_pageBreakPoints[immaJiggleTheLastPoint = ms_pageBreakPoints.Length - 1].X = widthPerPage;
		// Both ends sit at Y 8 so neighbouring page segments meet at the same height.
		ms_pageBreakPoints[0].Y = 8;
		pageBreakPoints = ms_pageBreakPoints;
		pageBreakPoints[immaJiggleTheLastPoint = pageBreakPoints.Length - 1].Y = 8;
		ms_pDeviceButtonImage = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("Camera"), BorderState_t.Raised);
		ms_pDeviceButtonHotImage = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("Camera"), BorderState_t.Hot);

		#region Search Helpers

		ms_pLocationSearch = new LocationSearch();
		ms_pTimeSearch = new TimeSearch();
		ms_pLineSearch = new LineSearch();
		
		#endregion
	}

	#endregion
	#region Accessors

	unsafe TransactionViewNativeImpl* NativeImpl
	{
		get { return m_pNativeImplTransactionView.GetRef(); }
	}

	#endregion
	#region Public methods

	/// <summary>
	/// Set a list of transactions to display
	/// </summary>
	/// <param name="pTransactions"></param>
	/// <param name="selectedTransaction"></param>
	/// <param name="selectedLine"></param>
	public void ViewTransactions(List<Transaction> pTransactions, int selectedTransaction, int selectedLine)
	{
		if (pTransactions != null)
		{
			// The view is detached before clearing, so a static list is never mixed with live data
			// from a view control.
			DetachVC_();
			Clear_();
			// A private copy is taken, so later changes to the caller's list do not reach this
			// view.
			m_pStaticTransactions = new List<Transaction>();
			m_pStaticTransactions.AddRange(pTransactions);
			AddTransactions_(m_pStaticTransactions, false);
			// The selection is applied only when both indices are in range. Otherwise the view is
			// shown with nothing selected.
			if (m_transactions.Count > 0 && selectedTransaction >= 0 && selectedTransaction < m_transactions.Count && selectedLine >= 0 && selectedLine < m_transactions[selectedTransaction].Lines.Count)
			{
				SelectLine_(selectedTransaction, selectedLine);
			}
		}
	}

	/// <summary>
	/// Allow drag and drop to do things like copy to camera
	/// </summary>
	public bool AllowDragDrop
	{
		set
		{
			// AllowDrop is touched only when the value changes.
			if (m_bAllowDragDrop != value)
			{
				m_bAllowDragDrop = value;
				AllowDrop = value;
			}
		}
	}

	/// <summary>
	/// Should be bound to timeline of animation
	/// </summary>
	public bool BindToTimeline
	{
		get { return m_bBindToTimeline; }
	}

	public void ViewCamera()
	{
		ViewCamera_();
	}
	
	#endregion

#region Overrides

	/// <summary>
	/// The area where things are drawn
	/// </summary>
	public override Rectangle ViewArea
	{
		get { return m_viewRect; }
	}

	/// <summary>
	/// The system has changed our selection so update anything related to selection
	/// </summary>
	protected override void OnSelectedChanged_()
	{
		UpdateScrollBars_();
		Invalidate();
		base.OnSelectedChanged_();
	}

	/// <summary>
	/// The child panel itself has been selected; this means we need to update the global selection manager
	/// </summary>
	protected override void OnSelectPanel_()
	{
		GuiManager.Instance.SelectionManager.SelectChildPanel(this);
	}

	/// <summary>
	/// Our size has changed; update the scroll bars
	/// </summary>
	/// <param name="e"></param>
	protected override void OnSizeChanged(EventArgs e)
	{
		UpdateScrollBars_();
		Invalidate();
		base.OnSizeChanged(e);
	}

	/// <summary>
	/// We want to switch the hot line, a small line under the cursor
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseMove(MouseEventArgs e)
	{
		base.OnMouseMove(e);

		if (m_bMouseDrag)
		{
			// A drag starts only after the pointer moves more than 7 pixels on either axis from
			// the press point, so an ordinary click is not taken as a drag.
			if (Math.Abs(e.Location.X - m_mouseDownLocation.X) > 7 || Math.Abs(e.Location.Y - m_mouseDownLocation.Y) > 7)
			{
				DoDragDrop_();
				m_bMouseDrag = false;
			}
		}
		
		m_mouseLocation = e.Location;
		UpdateHotLine_();
	}

	/// <summary>
	/// Turn off hot line if our cursor is removed
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseLeave(EventArgs e)
	{
		base.OnMouseLeave(e);
		m_mouseLocation = new Point(-1, -1);
		UpdateHotLine_();

		// If the mouse leaves while still pressed, the drag is started at once so it is not lost.
		if (m_bMouseDrag)
		{
			DoDragDrop_();
			m_bMouseDrag = false;
		}
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);

		// Our control will not process the mouse click if we don't focus on it
		Focus();

		// Select child panel if it isn't selected, typically a right click would not select the panel
		SelectPanel(true);

		if (e.Button == MouseButtons.Right)
		{
			OnContextMenu_(e.Location);
		}
		else
		{
			// Left-click
			int transactionIndex = m_hotTransaction;
			if (transactionIndex >= 0)
			{
				int lineIndex = m_hotLine;
				if (lineIndex >= 0)
				{
					SelectLine_(transactionIndex, lineIndex);
				}
			}
		}
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		base.OnMouseDown(e);
		m_bMouseDrag = true;
		m_mouseDownLocation = e.Location;
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e);
		m_bMouseDrag = false;
	}

	/// <summary>
	/// Provide mouse wheel scrolling, modify the vertical scroll bar's mouse wheel handling by
	/// reducing the effect per mouse click; handle it ourselves
	/// </summary>
	/// <param name="e"></param>
	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);
		Int32 lines = m_vScrollBar.Value;
		if (e.Delta > 0)
		{
			lines -= Module1.hoa;
		}
		else
		{
			lines += Module1.hoa;
		}
		// The value is clamped to Maximum minus LargeChange, the top of the last full page.
		// Setting it past this would show empty space.
		lines = Math.Min(lines, m_vScrollBar.Maximum - m_vScrollBar.LargeChange);
		lines = Math.Max(lines, m_vScrollBar.Minimum);
		m_vScrollBar.Value = lines;

		// Update hot line since we just scrolled
		UpdateHotLine_();
		Invalidate();
		CheckPeek_();
	}

#endregion
	
#region Reaction methods

	/// <summary>
	/// Update the visibility and size state of the scroll bars
	/// </summary>
	void UpdateScrollBars_()
	{
		#region Initial Work
		
		// Take a border away if selected so that the scroll bars are not on the edge of the control
		m_viewRect	= ClientRectangle;
		if (Selected)
		{
			m_viewRect.Inflate(-3, -3);
		}
		if (m_pTextTransactVC.Get() != null)
		{
			// The margin is wider when a view control is attached than in static mode.
			m_viewRect.Inflate(-4, -4);
		}
		else
		{
			m_viewRect.Inflate(-1, -1);
		}
		Rectangle orig = m_viewRect;
		int width					= m_workspaceSize.Width;
		int height					= m_workspaceSize.Height;
		// These names are swapped: the "horizontal" flag means the vertical bar is needed, and the
		// "vertical" flag means the horizontal bar is needed.
		bool bHorizontalGreater		= height > m_viewRect.Height;
		bool bVerticalGreater		= width > m_viewRect.Width;
		bool bNoDrawingError		= (String.IsNullOrEmpty(m_pDeviceErrorMsg) && String.IsNullOrEmpty(m_pTextSourceErrorMsg));
		
		#endregion
		#region Determine scroll bar visibility and sizes
		
		if (height > m_viewRect.Height)
		{
			m_viewRect.Width -= m_vScrollBar.Width;
			bHorizontalGreater = true;
		}

		if (width > m_viewRect.Width)
		{
			m_viewRect.Height -= m_hScrollBar.Height;
			bVerticalGreater = true;
		}

		// Since we adjusted the height above, we need to reset this
		if (height > m_viewRect.Height && !bHorizontalGreater)
		{
			bHorizontalGreater = true;
			m_viewRect.Width -= m_vScrollBar.Width;
		}

		// Make sure we do not try to have a negative rect
		m_viewRect.Height	= Math.Max(m_viewRect.Height, 0);
		m_viewRect.Width	= Math.Max(m_viewRect.Width, 0);
		// Scroll bars stay hidden while an error message is shown, even when the content
		// overflows.
		bool bHorizontalVisible = (bVerticalGreater && bNoDrawingError);
		bool bVerticalVisible	= (bHorizontalGreater && bNoDrawingError);
		bool bLayoutChanged	= ((bVerticalVisible != m_vScrollBar.Visible) || (bHorizontalVisible != m_hScrollBar.Visible));

		#endregion
		#region Vertical Scroll bar update
		
		if (m_vScrollBar.Visible != bVerticalVisible)
		{
			m_vScrollBar.Visible = bVerticalVisible;
		}

		if (bHorizontalGreater)
		{
			m_vScrollBar.Maximum		= height;
			m_vScrollBar.LargeChange	= m_viewRect.Height;
			m_vScrollBar.SmallChange	= Module1.hoo;
			GuiClr.Layout.Position(m_vScrollBar, orig.Right - m_vScrollBar.Width, orig.Top);
			m_vScrollBar.Height			= m_viewRect.Height;
		}
		else
		{
			// Value is reset before Maximum, so Value is never left above the new range.
			m_vScrollBar.Value			= 0;
			m_vScrollBar.Maximum		= 0;
			m_vScrollBar.LargeChange	= 0;
			m_vScrollBar.SmallChange	= 0;
		}
		
		#endregion
		#region Horizontal Scroll bar update
		
		if (m_hScrollBar.Visible != bHorizontalVisible)
		{
			m_hScrollBar.Visible = bHorizontalVisible;
		}
		
		if (bVerticalGreater)
		{
			m_hScrollBar.Maximum		= width;
			m_hScrollBar.LargeChange	= m_viewRect.Width;
			m_hScrollBar.SmallChange	= Module1.hoo;
			GuiClr.Layout.Position(m_hScrollBar, orig.Left, orig.Bottom - m_hScrollBar.Height);
			m_hScrollBar.Width			= m_viewRect.Width;
		}
		else
		{
			m_hScrollBar.Value			= 0;
			m_hScrollBar.Maximum		= 0;
			m_hScrollBar.LargeChange	= 0;
			m_hScrollBar.SmallChange	= 0;
		}
		
		#endregion
		#region Do layout when it changes
		
		// The toolbar is re-laid out only when a bar's visibility flips.
		if (bLayoutChanged)
		{
			m_pToolbar.DoLayout();
		}
		#endregion
	}

	/// <summary>
	/// Pass focus to our control and repaint
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void OnVScroll_(Object sender, ScrollEventArgs e)
	{
		// Our control will not process the mouse click if we don't focus on it
		Focus();

		// Select child panel if it isn't selected; so it behaves like an MDI-child
		SelectPanel(true);

		Invalidate();
		
		switch(e.Type)
		{
		// Peeking is checked only at discrete scroll steps and at the end of a thumb drag, not on
		// every thumb-track event.
		case ScrollEventType.EndScroll:
		case ScrollEventType.LargeDecrement:
		case ScrollEventType.LargeIncrement:
		case ScrollEventType.SmallDecrement:
		case ScrollEventType.SmallIncrement:
			CheckPeek_();
			break;
		}
	}
	
	/// <summary>
	/// Pass focus to our control and repaint
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void OnHScroll_(Object sender, ScrollEventArgs e)
	{
		// Our control will not process the mouse click if we don't focus on it
		Focus();

		// Select child panel if it isn't selected; so it behaves like an MDI-child
		SelectPanel(true);

		Invalidate();
	}

	/// <summary>
	/// Find the current transaction line the mouse is over and set it as the hot line
	/// </summary>
	void UpdateHotLine_()
	{
		int lineIndex 			= -1;
		int newHotTransaction	= -1;
		int newHotLine			= -1;

		if (m_bBindToTimeline && m_viewRect.Contains(m_mouseLocation) && m_transactions.Count > 0)
		{
			int distanceFromTopOfWindow = m_mouseLocation.Y - m_viewRect.Top;
			int distanceFromSideOfWindow = m_mouseLocation.X - m_viewRect.Left;
			// Converts client coordinates to workspace coordinates by adding the current scroll
			// offsets.
			Point mousePos = new Point(m_hScrollBar.Value + distanceFromSideOfWindow, m_vScrollBar.Value + distanceFromTopOfWindow);
			Int32 y = mousePos.Y;
			Int32 transactionIndex = BinarySearch_<Transaction, Int32>(m_transactions, ms_pLocationSearch, ref y);

			if (transactionIndex >= 0)
			{
				Transaction t       = m_transactions[transactionIndex];
				// Subtracts the header offsets and the transaction top, then divides by the line
				// height. Integer division truncates toward zero, so a point just above the first
				// line can still produce 0.
				lineIndex           = (mousePos.Y - Module1.hqc - Module1.how - t.Y) / Module1.hoo;
				
				if((lineIndex >= 0) && (lineIndex < t.Lines.Count))
				{
					int leftOffset 		= mousePos.X;

					// The left margin is excluded from the hot area.
					if ((leftOffset > Module1.hon) && (leftOffset < t.Width))
					{
						newHotTransaction	= transactionIndex;
						newHotLine			= lineIndex;
					}
				}
			}
		}

		if (m_hotTransaction != newHotTransaction || m_hotLine != newHotLine)
		{
			m_hotTransaction = newHotTransaction;
			m_hotLine = newHotLine;
			Invalidate();
		}
	}

	/// <summary>
	/// We adjust the viewpoint automatically if the current time is in one of our transaction lines
	/// </summary>
	/// <param name="time"></param>
	/// <param name="pct"></param>
	unsafe void OnCurrentTimeChanged_(ref DateTime time, double pct)
	{
		// Repeats of the same time are ignored, and so is any time that still falls within the
		// selected line's span, so the view does not jump around during playback.
		if (m_currentTime == time)
		{
			return;
		}

		m_currentTime = time;
		if (time >= m_selectedStartTime && time <= m_selectedEndTime)
		{
			// Current time is still selected
			return;
		}

		if (m_transactions.Count == 0)
		{
			return;
		}

		int newTransactionIndex = BinarySearch_<Transaction, DateTime>(m_transactions, ms_pTimeSearch, ref time);
		int newLineIndex;
		// A time before the first transaction falls back to its first line.
		if (newTransactionIndex < 0)
		{
			newTransactionIndex = 0;
			newLineIndex = 0;
		}
		else
		{
			Transaction t = m_transactions[newTransactionIndex];
			newLineIndex = BinarySearch_<TransactionLine, DateTime>(t.Lines, ms_pLineSearch, ref time);
			// A line search that misses returns the last earlier line, or -1, and the result is
			// clamped into the valid line range.
			newLineIndex = Math.Min(Math.Max(newLineIndex, 0), t.Lines.Count - 1);
		}

		int startLineIndex = 0;
		int endLineIndex = 0;
		DateTime startTime = default(DateTime);
		DateTime endTime = default(DateTime);

		GetLineBounds_(newTransactionIndex, newLineIndex, ref startLineIndex, ref endLineIndex, ref startTime, ref endTime);
		// The last line of a run with the same timestamp is tracked, so a jump that stays inside
		// that run does not recenter the view.
		if (newTransactionIndex != m_selectedTransaction || endLineIndex != m_selectedLine)
		{
			// Hilight this line and scroll to it
			m_selectedTransaction	= newTransactionIndex;
			m_selectedLine			= endLineIndex;
			m_selectedStartTime		= startTime;
			m_selectedEndTime		= endTime;
			CenterLine_(m_selectedTransaction, m_selectedLine);
			Invalidate();
		}
	}

	void CenterLine_(int transactionIndex, int lineIndex)
	{
		// m_transactions.Count < 0 can never be true.
		if (transactionIndex < 0 || transactionIndex >= m_transactions.Count || m_transactions.Count < 0)
		{
			return;
		}

		Transaction t = m_transactions[transactionIndex];

		if (lineIndex < 0 || lineIndex >= t.Lines.Count)
		{
			return;
		}

		// The lineIndex/2 term adds half a pixel per line, which matches the extra spacing used in
		// layout.
		int lineOffset						= t.Y + Module1.hoo * lineIndex + lineIndex/2 + Module1.how;
		SetViewPoint_(lineOffset - m_viewRect.Height/2);
	}
	
#endregion

#region DnD

	void DoDragDrop_()
	{
		DataObject pDataObject = new DataObject();
		pDataObject.SetData(typeof(ClientRefObject), new ClientObjectPanel(this));
        DoDragDrop(pDataObject, DragDropEffects.Copy | DragDropEffects.Move);
	}

#endregion

#region Helper methods

	/// <summary>
	/// Update the vertical scroll bar as long as the value changes
	/// </summary>
	/// <param name="y"></param>
	void SetViewPoint_(int y)
	{
		// The value is clamped to the scrollable range, and the lower bound is applied last, so an
		// empty range gives 0.
		y = Math.Min(y, m_vScrollBar.Maximum - m_vScrollBar.LargeChange);
		y = Math.Max(y, 0);
		if (y != m_vScrollBar.Value)
		{
			// Exceptions from setting Value are swallowed, and the repaint still happens.
			try
			{
				m_vScrollBar.Value = y;
			}
			catch (Exception)
			{
			}
			Invalidate();
		}
	}
	
	/// <summary>
	/// Return height of transaction
	/// </summary>
	/// <param name="transactionIndex"></param>
	/// <returns></returns>
	Int32 GetHeight_(Int32 transactionIndex)
	{
		if (transactionIndex >= 0 && transactionIndex < m_transactions.Count)
		{
			int height = m_transactions[transactionIndex].Height;
			int nextTransactionIndex = transactionIndex + 1;
			if (nextTransactionIndex < m_transactions.Count)
			{
				DateTime endTime = m_transactions[transactionIndex].EndTime;
				// The gap to the next transaction only adds spacing. The last transaction gets no
				// trailing gap.
				TimeSpan idleTime = m_transactions[nextTransactionIndex].StartTime - endTime;
				// Allow some spaces between transactions:
				height += Module1.hob;
				// Allow more room between transactions if they are long apart
				if (idleTime.TotalMinutes > 60)
				{
					height += 30;
				}
			}
			return height;
		}
		return 0;
	}
	
	/// <summary>
	/// Return the bounds of the transaction line - usually this bounds is 1 line, it is possible for it to be mutiple
	/// </summary>
	/// <param name="transactionIndex"></param>
	/// <param name="lineIndex"></param>
	/// <param name="startLineIndex"></param>
	/// <param name="endLineIndex"></param>
	/// <param name="startTime"></param>
	/// <param name="endTime"></param>
	unsafe void GetLineBounds_(int transactionIndex, int lineIndex, ref int startLineIndex, ref int endLineIndex, ref DateTime startTime, ref DateTime endTime)
	{
		if(transactionIndex >= 0 && transactionIndex < m_transactions.Count)
		{
			Transaction t = m_transactions[transactionIndex];
			if(lineIndex >= 0 && lineIndex < t.Lines.Count)
			{
				TransactionLine pLine = t.Lines[lineIndex];

				// May have to go forward and or backwards to get a span of time
				DateTime time = pLine.timestamp;
				// Defaults to an unbounded span. startTime is always replaced with the line's
				// timestamp, but endTime stays MaxValue when there is no later line anywhere.
				startTime = DateTime.MinValue;
				endTime = DateTime.MaxValue;
				startLineIndex = lineIndex;
				endLineIndex = lineIndex;
				if (startLineIndex > 0)
				{
					do
					{
						TransactionLine pTLine = t.Lines[startLineIndex - 1];
						if(pTLine.timestamp != time) break;
						--startLineIndex;
					} while (startLineIndex > 0);
				}
				if (endLineIndex + 1 < t.Lines.Count)
				{
					do
					{
						TransactionLine pTLine = t.Lines[endLineIndex + 1];
						if(pTLine.timestamp != time) break;
						++endLineIndex;
					} while (endLineIndex + 1 < t.Lines.Count);
				}
					
				startTime = time;
				int nextLineIndex = endLineIndex + 1;
				if(nextLineIndex < t.Lines.Count)
				{
					TransactionLine pTLine = t.Lines[nextLineIndex];
					endTime = pTLine.timestamp;
				}
				else
				{
					// Get next transaction (if any)
					int nextTransactionIndex = transactionIndex + 1;
					if(nextTransactionIndex < m_transactions.Count)
					{
						// Assumes the next transaction has at least one line.
						TransactionLine pTLine = m_transactions[nextTransactionIndex].Lines[0];
						endTime = pTLine.timestamp;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Return successful location of item, else the index of the last item before it (-1 if none)
	/// </summary>
	/// <param name="pList"></param>
	/// <param name="pComparer"></param>
	/// <param name="value"></param>
	/// <returns></returns>
	int BinarySearch_<ItemT, CompareT>(List<ItemT> pList, IComparer<ItemT, CompareT> pComparer, ref CompareT value)
	{
		int left = 0;
		int right = pList.Count - 1;
		while (left <= right)
		{
			// Computing the midpoint this way avoids overflowing left + right.
			int middle = (right - left) / 2 + left;
			int comparison = pComparer.Compare(pList[middle], ref value);
			if (comparison == 0)
			{
				return middle;
			}
			if (comparison < 0)
			{
				right = middle - 1;
			}
			else
			{
				left = middle + 1;
			}
		}
		// On a miss, right is the index of the last item ordered before the value, or -1 if there
		// is none. Callers must handle -1.
		return right;
	}

#endregion
#region Menu

	void OnFocusMenuItemClick_(Object sender, EventArgs e)
	{
		ViewPanel pViewPanel = ParentViewPanel;
		if (pViewPanel != null)
		{
			if (pViewPanel.FocusMode)
			{
				pViewPanel.LeaveFocusMode();
			}
			else
			{
				pViewPanel.EnterFocusMode(this);
			}
		}
	}

	void OnCloseMenuItemClick_(Object sender, EventArgs e)
	{
		Close();
	}

#endregion

#region Helper methods

	void SelectLine_(int transactionIndex, int lineIndex)
	{
		if (transactionIndex < 0 || lineIndex < 0 || transactionIndex >= m_transactions.Count || lineIndex >= m_transactions[transactionIndex].Lines.Count)
		{
			return;
		}

		m_selectedTransaction = transactionIndex;
		m_selectedLine = lineIndex;
		int endLineIndex = 0;
		int startLineIndex = 0;

		// Writes the selected span directly into the fields, so time updates inside the span are
		// ignored.
		GetLineBounds_(transactionIndex, lineIndex, ref startLineIndex, ref endLineIndex, ref m_selectedStartTime, ref m_selectedEndTime);
		Invalidate();
		TransactionLine pTransactionLine	= m_transactions[m_selectedTransaction].Lines[m_selectedLine];
		DateTime time						= pTransactionLine.timestamp;
		// Passing true pushes the seek to playback, which may trigger OnCurrentTimeChanged_. The
		// span was stored first, so that call returns early.
		m_pStreamGroupVC.SetCurrentTime(ref time, true);
	}
	
	void OnDeviceButtonClick_()
	{
		ViewCamera_();
	}
	
#endregion

#region Destruction

	protected override void Dispose(bool bDiposing)
	{
		if (bDiposing)
		{
			try
			{
				// dispose of anything that implements 'IDisposable'
				OnDestroy_();
				// The return still runs every finally block, so base and each owned handle are
				// disposed even if an earlier step throws. OnFinalDestroy_ is reached only when
				// disposing is false.
				return;
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					try
					{
						m_pNativeImplTransactionView.Dispose();
					}
					finally
					{
						try
						{
							m_pClientSystemVC.Dispose();
						}
						finally
						{
							try
							{
								m_dateTimeFormatter.Dispose();
							}
							finally
							{
								try
								{
									m_pTextTransactVC.Dispose();
								}
								finally
								{
									try
									{
										m_hScrollBar.Dispose();
									}
									finally
									{
										m_vScrollBar.Dispose();
									}
								}
							}
						}
					}
				}
			}
		}

		try
		{
			OnFinalDestroy_();
		}
		finally
		{
			base.Dispose(false);
		}
	}

	private void OnDestroy_()
	{
		DetachVC_();
		Clear_();
		if (m_pToolbar != null)
		{
			m_pToolbar.Dispose();
		}
		m_pToolbar = null;
		if (m_pDeviceButton != null)
		{
			m_pDeviceButton.Dispose();
		}
		m_pDeviceButton = null;
		if (m_bBindToTimeline)
		{
			// The handler is removed only when it was bound to the timeline, which mirrors the
			// condition for subscribing.
			m_pStreamGroupVC.CurrentTimeChanged -= new TimeDoubleHandler(OnCurrentTimeChanged_);
		}
	}

	private void OnFinalDestroy_()
	{
		Dispose();
	}

#endregion
#region Private

	readonly ViewControlHandle m_pClientSystemVC;
	LinksVC m_pLinksVC = null;
	readonly NativeTransactionView m_pNativeImplTransactionView;

#endregion
}

}
