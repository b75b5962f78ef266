/*
 * Lists one alarm's activation times, newest first. Each row is drawn as an active-alarm icon with
 * a short day-and-time label. Each item converts its native time once, at construction, and the
 * list installs a sorter that compares those stored times.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr
{
	namespace Alarms
	{
		internal class AlarmHistoryListItem : ListViewItem, IDisposable
		{
			private String m_pLabel;
			private DateTime m_activationTime;

			private static Bitmap ms_pBitmap = ResourceLoader.GetBitmap("AlarmActive");
			private static DateTimeFormatter ms_pDateTimeFormatter = new DateTimeFormatter();

			public unsafe AlarmHistoryListItem(Eagle.SysTime* activationTime)
			{
				// The unconverted time is kept for sorting; only the label uses the local-time
				// copy.
				m_activationTime = NativeHandles.DateTimeOps.SysTimeToSystemDateTime(activationTime, false);
				DateTime localTime = NativeHandles.DateTimeOps.ToLocalTime(ref m_activationTime);
				m_pLabel = ms_pDateTimeFormatter.DayAndTimeShort(ref localTime);
			}

			public DateTime ActivationTime
			{
				get { return m_activationTime; }
			}

			/// <summary>
			/// Draws a single column that spans the whole row width; the supplied column sizes are
			/// not used.
			/// </summary>
			public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes)
			{
				ColumnSize column = new ColumnSize();
				column.start = 0;
				column.width = bounds.Width;
				DrawColumn_(pGraphics, m_pLabel, ms_pBitmap, ref bounds, column, false);
			}

			protected virtual void Dispose(Boolean disposing)
			{
			}

			public sealed override void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		internal class AlarmHistoryList : ListView<AlarmHistoryListItem>
		{
			public AlarmHistoryList()
			{
				DrawBorder = false;
				SetSorter(new AlarmHistoryListSorter());
			}
		}

		internal class AlarmHistoryListSorter : IComparer<AlarmHistoryListItem>
		{
			/// <summary>
			/// Later times sort before earlier ones. For 10:05 against 09:00 this returns -1, so
			/// 10:05 comes first; equal times return 0.
			/// </summary>
			public virtual int Compare(AlarmHistoryListItem pOne, AlarmHistoryListItem pTwo)
			{
				DateTime one = pOne.ActivationTime;
				DateTime two = pTwo.ActivationTime;
				if (one == two)
					return 0;
				return one > two ? -1 : 1;
			}
		}
	}
}
