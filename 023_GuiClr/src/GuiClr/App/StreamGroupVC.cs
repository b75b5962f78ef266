/*
 * Turns native stream-group callbacks into .NET events. Each private On..._ handler converts
 * native SysTime pointers to DateTime and calls the matching raise_ method, which invokes the
 * delegates that subscribers added through the event accessors. Every event keeps its subscribers
 * in its own delegate field, and that field is changed with a compare-and-swap loop so that
 * concurrent add and remove calls do not lose updates. A static counter, shared by all instances,
 * follows how many groups have reported themselves active. Alongside these sit a mapping from the
 * native application type to the managed one, a wrapper that owns a native bit set and exposes set
 * operations on it as privileges, and small helpers that dispose marshalled resources.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
	public partial class StreamGroupVC : Owl.apl, GuiClr.App.IStreamGroupVC
	{
		/// <summary>
		/// There is one delegate field per event. Add and remove swap in a newly combined delegate
		/// instead of editing the old one, and each raise_ method reads the field only once before
		/// invoking it.
		/// </summary>
		private VoidHandler m_pInitializedEventDelegates;
		private BoolHandler m_pActiveChangedEventDelegates;
		private BoolHandler m_pRepeatChangedEventDelegates;
		private BoolHandler m_pPlayPauseChangedEventDelegates;
		private BoolTimeHandler m_pPlayPauseChangedByUserEventDelegates;
		private DoubleHandler m_pSpeedChangedEventDelegates;
		private DoubleTimeTimeHandler m_pSpeedChangedByUserEventDelegates;
		private TimeTimeHandler m_pTimeBoundsChangedEventDelegates;
		private TimeHandler m_pCurrentTimeChangedEventDelegates;
		private TimeTimeTypeHandler m_pCurrentTimeChangedByUserEventDelegates;
		private TimeHandler m_pEnsureTimeVisibleEventDelegates;
		private EagleClr.Logger m_pLogger;
		/// <summary>
		/// Exposed read-only through StreamMode; nothing here assigns it.
		/// </summary>
		private GuiClr.App.StreamMode m_mode;
		private CmnClient.Models.StreamMode_t m_streamMode;
		/// <summary>
		/// Static, so there is one count for every StreamGroupVC in the process; only
		/// OnActiveChanged_ changes it.
		/// </summary>
		private static uint m_activeGroups;
		/// <summary>
		/// Readonly handle. OnDetach_ checks it, and the Dispose(true) path disposes it last; the
		/// finalizer path leaves it alone.
		/// </summary>
		private readonly EagleClr.NativeResourceRemover m_fnRemover;
		private int m_playbackCount;
        private GuiClr.App.ITimelineFilterParams m_pFilterParams;
		private bool m_bUpdate;
		 public virtual GuiClr.App.StreamMode StreamMode
		{
			get { return m_mode; }
		}

		 /// <summary>
		 /// Plain backing store: any int, including negative values, is stored and returned
		 /// unchanged.
		 /// </summary>
		 public virtual int PlaybackCount
		{
			get
			{
				return m_playbackCount;
			}
			set
			{
				m_playbackCount = value;
			}
		}

		 public virtual void Step([MarshalAs(UnmanagedType.U1)] bool bForward)
		{
			 // true maps to _Forward and false to _Backward; the Direction_t overload then does
			 // the stepping.
			 Eagle.Direction_t direction = bForward ? Eagle.Direction_t._Forward : Eagle.Direction_t._Backward;
			 Step(direction);
		}

		 /// <summary>
		 /// Reads the shared count kept by OnActiveChanged_. For example, it is 2 after two groups
		 /// activate, and 1 after one of them deactivates.
		 /// </summary>
		 public static uint ActiveGroups
		{
			get { return StreamGroupVC.m_activeGroups; }
		}

		 /// <summary>
		 /// Subscribers are kept in m_pInitializedEventDelegates. Every event below follows the
		 /// same add, remove and raise shape, each with its own field and handler type.
		 /// </summary>
		 public virtual event VoidHandler Initialized
		{
			add
			{
				VoidHandler pInitializedEventDelegates;
				// Takes a snapshot of the current list; Combine builds a new delegate from it
				// without changing the snapshot.
				VoidHandler pInitializedEventDelegates2 = this.m_pInitializedEventDelegates;
				do
				{
					pInitializedEventDelegates = pInitializedEventDelegates2;
					// CompareExchange stores the combined delegate only if the field still holds
					// the snapshot, and it returns whatever it found there. If another thread
					// changed the field in the meantime, the returned value differs from the
					// snapshot and the loop retries from it.
					pInitializedEventDelegates2 = System.Threading.Interlocked.CompareExchange< VoidHandler >(ref this.m_pInitializedEventDelegates, (VoidHandler)System.Delegate.Combine(pInitializedEventDelegates2, (System.Delegate) value), pInitializedEventDelegates2);
				} while (pInitializedEventDelegates2 != pInitializedEventDelegates);
			}
			// Mirrors add but uses Delegate.Remove. Removing a handler that was never subscribed
			// leaves the list as it was, and removing the last handler leaves the field null.
			remove
			{
				VoidHandler pInitializedEventDelegates;
				VoidHandler pInitializedEventDelegates2 = this.m_pInitializedEventDelegates;
				do
				{
					pInitializedEventDelegates = pInitializedEventDelegates2;
					pInitializedEventDelegates2 = System.Threading.Interlocked.CompareExchange< VoidHandler >(ref this.m_pInitializedEventDelegates, (VoidHandler)System.Delegate.Remove(pInitializedEventDelegates2, (System.Delegate) value), pInitializedEventDelegates2);
				} while (pInitializedEventDelegates2 != pInitializedEventDelegates);
			}
		}

		 protected virtual void raise_Initialized()
		{
			// Copies the field to a local first, so a remove on another thread between the null
			// check and the call cannot turn the invocation into a call on null.
			VoidHandler pHandler = this.m_pInitializedEventDelegates;
			if (null != pHandler)
			{
				// Handlers run synchronously on the calling thread, in subscription order; an
				// exception thrown by one handler stops the rest from running.
				pHandler();
			}
		}

		 /// <summary>
		 /// Raised by OnActiveChanged_ after the shared counter has been updated, so handlers
		 /// already see the new ActiveGroups value.
		 /// </summary>
		 public virtual event BoolHandler ActiveChanged
		{
			add
			{
				BoolHandler pActiveChangedEventDelegates;
				BoolHandler pActiveChangedEventDelegates2 = this.m_pActiveChangedEventDelegates;
				do
				{
					pActiveChangedEventDelegates = pActiveChangedEventDelegates2;
					pActiveChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pActiveChangedEventDelegates, (BoolHandler)System.Delegate.Combine(pActiveChangedEventDelegates2, (System.Delegate) value), pActiveChangedEventDelegates2);
				} while (pActiveChangedEventDelegates2 != pActiveChangedEventDelegates);
			}
			remove
			{
				BoolHandler pActiveChangedEventDelegates;
				BoolHandler pActiveChangedEventDelegates2 = this.m_pActiveChangedEventDelegates;
				do
				{
					pActiveChangedEventDelegates = pActiveChangedEventDelegates2;
					pActiveChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pActiveChangedEventDelegates, (BoolHandler)System.Delegate.Remove(pActiveChangedEventDelegates2, (System.Delegate) value), pActiveChangedEventDelegates2);
				} while (pActiveChangedEventDelegates2 != pActiveChangedEventDelegates);
			}
		}

		 protected virtual void raise_ActiveChanged([MarshalAs(UnmanagedType.U1)] bool value0)
		{
			BoolHandler pHandler = this.m_pActiveChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 public virtual event BoolHandler RepeatChanged
		{
			add
			{
				BoolHandler pRepeatChangedEventDelegates;
				BoolHandler pRepeatChangedEventDelegates2 = this.m_pRepeatChangedEventDelegates;
				do
				{
					pRepeatChangedEventDelegates = pRepeatChangedEventDelegates2;
					pRepeatChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pRepeatChangedEventDelegates, (BoolHandler)System.Delegate.Combine(pRepeatChangedEventDelegates2, (System.Delegate) value), pRepeatChangedEventDelegates2);
				} while (pRepeatChangedEventDelegates2 != pRepeatChangedEventDelegates);
			}
			remove
			{
				BoolHandler pRepeatChangedEventDelegates;
				BoolHandler pRepeatChangedEventDelegates2 = this.m_pRepeatChangedEventDelegates;
				do
				{
					pRepeatChangedEventDelegates = pRepeatChangedEventDelegates2;
					pRepeatChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pRepeatChangedEventDelegates, (BoolHandler)System.Delegate.Remove(pRepeatChangedEventDelegates2, (System.Delegate) value), pRepeatChangedEventDelegates2);
				} while (pRepeatChangedEventDelegates2 != pRepeatChangedEventDelegates);
			}
		}

		 protected virtual void raise_RepeatChanged([MarshalAs(UnmanagedType.U1)] bool value0)
		{
			BoolHandler pHandler = this.m_pRepeatChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 public virtual event BoolHandler PlayPauseChanged
		{
			add
			{
				BoolHandler pPlayPauseChangedEventDelegates;
				BoolHandler pPlayPauseChangedEventDelegates2 = this.m_pPlayPauseChangedEventDelegates;
				do
				{
					pPlayPauseChangedEventDelegates = pPlayPauseChangedEventDelegates2;
					pPlayPauseChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pPlayPauseChangedEventDelegates, (BoolHandler)System.Delegate.Combine(pPlayPauseChangedEventDelegates2, (System.Delegate) value), pPlayPauseChangedEventDelegates2);
				} while (pPlayPauseChangedEventDelegates2 != pPlayPauseChangedEventDelegates);
			}
			remove
			{
				BoolHandler pPlayPauseChangedEventDelegates;
				BoolHandler pPlayPauseChangedEventDelegates2 = this.m_pPlayPauseChangedEventDelegates;
				do
				{
					pPlayPauseChangedEventDelegates = pPlayPauseChangedEventDelegates2;
					pPlayPauseChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolHandler >(ref this.m_pPlayPauseChangedEventDelegates, (BoolHandler)System.Delegate.Remove(pPlayPauseChangedEventDelegates2, (System.Delegate) value), pPlayPauseChangedEventDelegates2);
				} while (pPlayPauseChangedEventDelegates2 != pPlayPauseChangedEventDelegates);
			}
		}

		 protected virtual void raise_PlayPauseChanged([MarshalAs(UnmanagedType.U1)] bool value0)
		{
			BoolHandler pHandler = this.m_pPlayPauseChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 public virtual event BoolTimeHandler PlayPauseChangedByUser
		{
			add
			{
				BoolTimeHandler pPlayPauseChangedByUserEventDelegates;
				BoolTimeHandler pPlayPauseChangedByUserEventDelegates2 = this.m_pPlayPauseChangedByUserEventDelegates;
				do
				{
					pPlayPauseChangedByUserEventDelegates = pPlayPauseChangedByUserEventDelegates2;
					pPlayPauseChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolTimeHandler >(ref this.m_pPlayPauseChangedByUserEventDelegates, (BoolTimeHandler)System.Delegate.Combine(pPlayPauseChangedByUserEventDelegates2, (System.Delegate) value), pPlayPauseChangedByUserEventDelegates2);
				} while (pPlayPauseChangedByUserEventDelegates2 != pPlayPauseChangedByUserEventDelegates);
			}
			remove
			{
				BoolTimeHandler pPlayPauseChangedByUserEventDelegates;
				BoolTimeHandler pPlayPauseChangedByUserEventDelegates2 = this.m_pPlayPauseChangedByUserEventDelegates;
				do
				{
					pPlayPauseChangedByUserEventDelegates = pPlayPauseChangedByUserEventDelegates2;
					pPlayPauseChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< BoolTimeHandler >(ref this.m_pPlayPauseChangedByUserEventDelegates, (BoolTimeHandler)System.Delegate.Remove(pPlayPauseChangedByUserEventDelegates2, (System.Delegate) value), pPlayPauseChangedByUserEventDelegates2);
				} while (pPlayPauseChangedByUserEventDelegates2 != pPlayPauseChangedByUserEventDelegates);
			}
		}

		 protected virtual void raise_PlayPauseChangedByUser([MarshalAs(UnmanagedType.U1)] bool value0, System.DateTime value1)
		{
			BoolTimeHandler pHandler = this.m_pPlayPauseChangedByUserEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0, value1);
			}
		}

		 public virtual event DoubleHandler SpeedChanged
		{
			add
			{
				DoubleHandler pSpeedChangedEventDelegates;
				DoubleHandler pSpeedChangedEventDelegates2 = this.m_pSpeedChangedEventDelegates;
				do
				{
					pSpeedChangedEventDelegates = pSpeedChangedEventDelegates2;
					pSpeedChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< DoubleHandler >(ref this.m_pSpeedChangedEventDelegates, (DoubleHandler)System.Delegate.Combine(pSpeedChangedEventDelegates2, (System.Delegate) value), pSpeedChangedEventDelegates2);
				} while (pSpeedChangedEventDelegates2 != pSpeedChangedEventDelegates);
			}
			remove
			{
				DoubleHandler pSpeedChangedEventDelegates;
				DoubleHandler pSpeedChangedEventDelegates2 = this.m_pSpeedChangedEventDelegates;
				do
				{
					pSpeedChangedEventDelegates = pSpeedChangedEventDelegates2;
					pSpeedChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< DoubleHandler >(ref this.m_pSpeedChangedEventDelegates, (DoubleHandler)System.Delegate.Remove(pSpeedChangedEventDelegates2, (System.Delegate) value), pSpeedChangedEventDelegates2);
				} while (pSpeedChangedEventDelegates2 != pSpeedChangedEventDelegates);
			}
		}

		 protected virtual void raise_SpeedChanged(double value0)
		{
			DoubleHandler pHandler = this.m_pSpeedChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 public virtual event DoubleTimeTimeHandler SpeedChangedByUser
		{
			add
			{
				DoubleTimeTimeHandler pSpeedChangedByUserEventDelegates;
				DoubleTimeTimeHandler pSpeedChangedByUserEventDelegates2 = this.m_pSpeedChangedByUserEventDelegates;
				do
				{
					pSpeedChangedByUserEventDelegates = pSpeedChangedByUserEventDelegates2;
					pSpeedChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< DoubleTimeTimeHandler >(ref this.m_pSpeedChangedByUserEventDelegates, (DoubleTimeTimeHandler)System.Delegate.Combine(pSpeedChangedByUserEventDelegates2, (System.Delegate) value), pSpeedChangedByUserEventDelegates2);
				} while (pSpeedChangedByUserEventDelegates2 != pSpeedChangedByUserEventDelegates);
			}
			remove
			{
				DoubleTimeTimeHandler pSpeedChangedByUserEventDelegates;
				DoubleTimeTimeHandler pSpeedChangedByUserEventDelegates2 = this.m_pSpeedChangedByUserEventDelegates;
				do
				{
					pSpeedChangedByUserEventDelegates = pSpeedChangedByUserEventDelegates2;
					pSpeedChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< DoubleTimeTimeHandler >(ref this.m_pSpeedChangedByUserEventDelegates, (DoubleTimeTimeHandler)System.Delegate.Remove(pSpeedChangedByUserEventDelegates2, (System.Delegate) value), pSpeedChangedByUserEventDelegates2);
				} while (pSpeedChangedByUserEventDelegates2 != pSpeedChangedByUserEventDelegates);
			}
		}

		 protected virtual void raise_SpeedChangedByUser(double value0, System.DateTime value1, System.DateTime value2)
		{
			DoubleTimeTimeHandler pHandler = this.m_pSpeedChangedByUserEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0, value1, value2);
			}
		}

		 /// <summary>
		 /// Raised by OnTimeBoundsChanged_ with the start time first and the end time second.
		 /// </summary>
		 public virtual event TimeTimeHandler TimeBoundsChanged
		{
			add
			{
				TimeTimeHandler pTimeBoundsChangedEventDelegates;
				TimeTimeHandler pTimeBoundsChangedEventDelegates2 = this.m_pTimeBoundsChangedEventDelegates;
				do
				{
					pTimeBoundsChangedEventDelegates = pTimeBoundsChangedEventDelegates2;
					pTimeBoundsChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeTimeHandler >(ref this.m_pTimeBoundsChangedEventDelegates, (TimeTimeHandler)System.Delegate.Combine(pTimeBoundsChangedEventDelegates2, (System.Delegate) value), pTimeBoundsChangedEventDelegates2);
				} while (pTimeBoundsChangedEventDelegates2 != pTimeBoundsChangedEventDelegates);
			}
			remove
			{
				TimeTimeHandler pTimeBoundsChangedEventDelegates;
				TimeTimeHandler pTimeBoundsChangedEventDelegates2 = this.m_pTimeBoundsChangedEventDelegates;
				do
				{
					pTimeBoundsChangedEventDelegates = pTimeBoundsChangedEventDelegates2;
					pTimeBoundsChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeTimeHandler >(ref this.m_pTimeBoundsChangedEventDelegates, (TimeTimeHandler)System.Delegate.Remove(pTimeBoundsChangedEventDelegates2, (System.Delegate) value), pTimeBoundsChangedEventDelegates2);
				} while (pTimeBoundsChangedEventDelegates2 != pTimeBoundsChangedEventDelegates);
			}
		}

		 protected virtual void raise_TimeBoundsChanged(System.DateTime value0, System.DateTime value1)
		{
			TimeTimeHandler pHandler = this.m_pTimeBoundsChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0, value1);
			}
		}

		 /// <summary>
		 /// Raised by OnCurrentTimeChanged_, but only when its boho check passes.
		 /// </summary>
		 public virtual event TimeHandler CurrentTimeChanged
		{
			add
			{
				TimeHandler pCurrentTimeChangedEventDelegates;
				TimeHandler pCurrentTimeChangedEventDelegates2 = this.m_pCurrentTimeChangedEventDelegates;
				do
				{
					pCurrentTimeChangedEventDelegates = pCurrentTimeChangedEventDelegates2;
					pCurrentTimeChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeHandler >(ref this.m_pCurrentTimeChangedEventDelegates, (TimeHandler)System.Delegate.Combine(pCurrentTimeChangedEventDelegates2, (System.Delegate) value), pCurrentTimeChangedEventDelegates2);
				} while (pCurrentTimeChangedEventDelegates2 != pCurrentTimeChangedEventDelegates);
			}
			remove
			{
				TimeHandler pCurrentTimeChangedEventDelegates;
				TimeHandler pCurrentTimeChangedEventDelegates2 = this.m_pCurrentTimeChangedEventDelegates;
				do
				{
					pCurrentTimeChangedEventDelegates = pCurrentTimeChangedEventDelegates2;
					pCurrentTimeChangedEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeHandler >(ref this.m_pCurrentTimeChangedEventDelegates, (TimeHandler)System.Delegate.Remove(pCurrentTimeChangedEventDelegates2, (System.Delegate) value), pCurrentTimeChangedEventDelegates2);
				} while (pCurrentTimeChangedEventDelegates2 != pCurrentTimeChangedEventDelegates);
			}
		}

		 protected virtual void raise_CurrentTimeChanged(System.DateTime value0)
		{
			TimeHandler pHandler = this.m_pCurrentTimeChangedEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 /// <summary>
		 /// Raised by OnCurrentTimeChangedAsync_ with the converted time, the local wall-clock time
		 /// of the callback and SetTimeType.exact.
		 /// </summary>
		 public virtual event TimeTimeTypeHandler CurrentTimeChangedByUser
		{
			add
			{
				TimeTimeTypeHandler pCurrentTimeChangedByUserEventDelegates;
				TimeTimeTypeHandler pCurrentTimeChangedByUserEventDelegates2 = this.m_pCurrentTimeChangedByUserEventDelegates;
				do
				{
					pCurrentTimeChangedByUserEventDelegates = pCurrentTimeChangedByUserEventDelegates2;
					pCurrentTimeChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeTimeTypeHandler >(ref this.m_pCurrentTimeChangedByUserEventDelegates, (TimeTimeTypeHandler)System.Delegate.Combine(pCurrentTimeChangedByUserEventDelegates2, (System.Delegate) value), pCurrentTimeChangedByUserEventDelegates2);
				} while (pCurrentTimeChangedByUserEventDelegates2 != pCurrentTimeChangedByUserEventDelegates);
			}
			remove
			{
				TimeTimeTypeHandler pCurrentTimeChangedByUserEventDelegates;
				TimeTimeTypeHandler pCurrentTimeChangedByUserEventDelegates2 = this.m_pCurrentTimeChangedByUserEventDelegates;
				do
				{
					pCurrentTimeChangedByUserEventDelegates = pCurrentTimeChangedByUserEventDelegates2;
					pCurrentTimeChangedByUserEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeTimeTypeHandler >(ref this.m_pCurrentTimeChangedByUserEventDelegates, (TimeTimeTypeHandler)System.Delegate.Remove(pCurrentTimeChangedByUserEventDelegates2, (System.Delegate) value), pCurrentTimeChangedByUserEventDelegates2);
				} while (pCurrentTimeChangedByUserEventDelegates2 != pCurrentTimeChangedByUserEventDelegates);
			}
		}

		 protected virtual void raise_CurrentTimeChangedByUser(System.DateTime value0, System.DateTime value1, GuiClr.SavedViews.SetTimeType value2)
		{
			TimeTimeTypeHandler pHandler = this.m_pCurrentTimeChangedByUserEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0, value1, value2);
			}
		}

		 /// <summary>
		 /// Raised by OnEnsureTimeVisible_ with the converted time.
		 /// </summary>
		 public virtual event TimeHandler EnsureTimeVisible
		{
			add
			{
				TimeHandler pEnsureTimeVisibleEventDelegates;
				TimeHandler pEnsureTimeVisibleEventDelegates2 = this.m_pEnsureTimeVisibleEventDelegates;
				do
				{
					pEnsureTimeVisibleEventDelegates = pEnsureTimeVisibleEventDelegates2;
					pEnsureTimeVisibleEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeHandler >(ref this.m_pEnsureTimeVisibleEventDelegates, (TimeHandler)System.Delegate.Combine(pEnsureTimeVisibleEventDelegates2, (System.Delegate) value), pEnsureTimeVisibleEventDelegates2);
				} while (pEnsureTimeVisibleEventDelegates2 != pEnsureTimeVisibleEventDelegates);
			}
			remove
			{
				TimeHandler pEnsureTimeVisibleEventDelegates;
				TimeHandler pEnsureTimeVisibleEventDelegates2 = this.m_pEnsureTimeVisibleEventDelegates;
				do
				{
					pEnsureTimeVisibleEventDelegates = pEnsureTimeVisibleEventDelegates2;
					pEnsureTimeVisibleEventDelegates2 = System.Threading.Interlocked.CompareExchange< TimeHandler >(ref this.m_pEnsureTimeVisibleEventDelegates, (TimeHandler)System.Delegate.Remove(pEnsureTimeVisibleEventDelegates2, (System.Delegate) value), pEnsureTimeVisibleEventDelegates2);
				} while (pEnsureTimeVisibleEventDelegates2 != pEnsureTimeVisibleEventDelegates);
			}
		}

		 protected virtual void raise_EnsureTimeVisible(System.DateTime value0)
		{
			TimeHandler pHandler = this.m_pEnsureTimeVisibleEventDelegates;
			if (null != pHandler)
			{
				pHandler(value0);
			}
		}

		 protected override unsafe void OnDetach_()
		{
			// Only a remover whose IsValid returns true has its reference passed to Module1.bkkq;
			// otherwise detaching does nothing here.
			if(m_fnRemover.IsValid())
				Module1.bkkq(m_fnRemover.GetRef());
		}

		 private unsafe void OnTimeBoundsChanged_(Eagle.SysTime* start, Eagle.SysTime* end)
		{
			// The end time is converted before the start time, but handlers receive them in
			// (start, end) order. Both conversions pass false, as OnCurrentTimeChanged_ and
			// OnEnsureTimeVisible_ also do.
			System.DateTime timeEnd = Owl.DateTimeOps.SysTimeToSystemDateTime(end, false);
			System.DateTime timeStart = Owl.DateTimeOps.SysTimeToSystemDateTime(start, false);
			raise_TimeBoundsChanged(timeStart, timeEnd);
		}

		 private unsafe void OnCurrentTimeChanged_(Eagle.SysTime* time)
		{
			// Module1.boho is called with the time and 1u. Only a positive result lets the event
			// through; otherwise the change is dropped without any raise.
			if (Module1.boho(time, 1u) > 0)
			{
				System.DateTime timeDotNet = Owl.DateTimeOps.SysTimeToSystemDateTime(time, false);
				raise_CurrentTimeChanged(timeDotNet);
			}
		}

		 private unsafe void OnCurrentTimeChangedAsync_(Eagle.SysTime* time, CmnSys.SetTimeType_t type)
		{
			// Converted with the one-argument overload, whereas the other handlers pass false.
			System.DateTime timeDotNet = Owl.DateTimeOps.SysTimeToSystemDateTime(time);
			// DateTime.Now is the local time at the moment of the callback, not a value that came
			// from the native side.
			System.DateTime timeWallClock = System.DateTime.Now;
			// Every call reports SetTimeType.exact; the native type parameter is not forwarded to
			// handlers.
			raise_CurrentTimeChangedByUser(timeDotNet, timeWallClock, GuiClr.SavedViews.SetTimeType.exact);
		}

		 private unsafe void OnEnsureTimeVisible_(Eagle.SysTime* time)
		{
			System.DateTime timeDotNet = Owl.DateTimeOps.SysTimeToSystemDateTime(time, false);
			raise_EnsureTimeVisible(timeDotNet);
		}

		 private void OnActiveChanged_([MarshalAs(UnmanagedType.U1)] bool bActive)
		{
			// true adds one. false subtracts one only while the count is above zero, so a false at
			// 0 leaves 0 instead of wrapping the uint to 4294967295.
			if (bActive)
				StreamGroupVC.m_activeGroups++;
			else if (StreamGroupVC.m_activeGroups > 0)
				StreamGroupVC.m_activeGroups--;

			raise_ActiveChanged(bActive);
		}

		 [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true, Destruct_, base.Dispose(true) and m_fnRemover.Dispose run in
			// that order. Each later step sits in a finally of the one before, so a throw in an
			// earlier step still lets the later steps run before the exception propagates.
			if (disposing)
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						m_fnRemover.Dispose();
					}
				}
			else
				try
				{
					// This path, taken when disposing is false, calls only Destruct_ and then
					// base.Dispose(false); m_fnRemover is not touched here.
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
		}
	}

	/// <summary>
	/// Maps each Eagle.ApplicationType_t value to one ApplicationType member; several native values
	/// land on members whose names end in Deprecated.
	/// </summary>
	public class ApplicationTypeConverter
	{
		public static ApplicationType Convert(Eagle.ApplicationType_t applicationType)
		{
			switch (applicationType)
			{
				case Eagle.ApplicationType_t.Unknown: return ApplicationType.Unknown;	
				case Eagle.ApplicationType_t.DaemonService: return ApplicationType.DaemonService;
				case Eagle.ApplicationType_t.DaemonApp: return ApplicationType.DaemonApp;
				case Eagle.ApplicationType_t.Client: return ApplicationType.Client;
				case Eagle.ApplicationType_t.Player: return ApplicationType.Player;
				case Eagle.ApplicationType_t.CameraInstallerClient: return ApplicationType.CameraInstallerClientDeprecated;
				case Eagle.ApplicationType_t.CameraInstallerDaemon: return ApplicationType.CameraInstallerDaemonDeprecated;
				case Eagle.ApplicationType_t.SDK: return ApplicationType.Sdk;
				case Eagle.ApplicationType_t.AdminPanel: return ApplicationType.AdminPanel;
				case Eagle.ApplicationType_t.WebClient: return ApplicationType.WebClientDeprecated;
				case Eagle.ApplicationType_t.MfgApp: return ApplicationType.MfgAppDeprecated;
				case Eagle.ApplicationType_t.VirtualMatrix: return ApplicationType.VirtualMatrix;
                case Eagle.ApplicationType_t.AnalyticsDaemonService: return ApplicationType.AnalyticsDaemonService;
                case Eagle.ApplicationType_t.AnalyticsDaemonApp: return ApplicationType.AnalyticsDaemonApp;

				// Any numeric value not listed above returns Unknown rather than throwing.
				default: return ApplicationType.Unknown;
			}
		}
	}
}


namespace EagleClr
{
	/// <summary>
	/// Owns one heap block of sizeof(Eagle.wl) bytes, obtained from Module1.@new and held in
	/// m_pNative. Every query and set operation is forwarded to Module1 with that pointer.
	/// ReleaseNative frees the block, reached from Dispose or from the finalizer.
	/// </summary>
	public class NativeBits : IBits, System.IDisposable
	{
		 public unsafe NativeBits(Eagle.wl* bits)
		{
			// Allocates before any step that can throw, so the finally below is able to free the
			// block.
			Eagle.wl* pNative = (Eagle.wl*) Module1.@new(
			((ulong) sizeof(Eagle.wl)));
			bool bSuccess = false;
			try
			{
				if (null != pNative)
				{
					// bkau fills the new block from the source pointer. If it throws, bSuccess
					// stays false and the finally frees the allocation, so m_pNative is never set
					// to a half-built block.
					Module1.bkau((Eagle.Bits*) pNative, (Eagle.Bits*) bits);
					this.m_pNative = pNative;
	
					bSuccess = true;
				}
				else
				{
					this.m_pNative = null;
	
					// A null allocation still counts as success: the object is built with
					// m_pNative null, and ReleaseNative later skips it.
					bSuccess = true;
				}
			}
			finally
			{
				if (!bSuccess)
					Module1.delete(pNative, ((ulong) sizeof(Eagle.wl)));
			}
		}

		 public unsafe NativeBits(NativeBits bits)
		{
			Eagle.wl* pNative = (Eagle.wl*) Module1.@new(
			((ulong) sizeof(Eagle.wl)));
			bool bSuccess = false;
			try
			{
				if (null != pNative)
				{
					// A null bits argument throws NullReferenceException here, after the
					// allocation. bSuccess is still false at that point, so the finally frees the
					// block.
					Eagle.wl* pOtherFol = bits.m_pNative;
	
					Module1.bkau((Eagle.Bits*) pNative, (Eagle.Bits*) pOtherFol);
	
					this.m_pNative = pNative;
	
					bSuccess = true;
				}
				else
				{
					this.m_pNative = null;
	
					bSuccess = true;
				}
			}
			finally
			{
				if (!bSuccess)
				    Module1.delete(pNative, ((ulong) sizeof(Eagle.wl)));
			}
		}

		 public unsafe NativeBits()
		{
			Eagle.wl* pNative = (Eagle.wl*) Module1.@new(
			((ulong) sizeof(Eagle.wl)));
			bool bSuccess = false;
			try
			{
				if (null != pNative)
				{
					// m_pNative takes whatever artv returns for the new block, not pNative itself.
					this.m_pNative = Module1.artv(pNative);
	
					bSuccess = true;
				}
				else
				{
					this.m_pNative = null;
	
					bSuccess = true;
				}
			}
			finally
			{
				// Reached only with bSuccess false, which happens only when artv threw.
				if (!bSuccess)
					Module1.delete(pNative, ((ulong) sizeof(Eagle.wl)));
			}
		}

		 /// <summary>
		 /// The finalizer takes the Dispose(false) path, which also runs ReleaseNative.
		 /// </summary>
		 ~NativeBits()
		{
			Dispose(false);
		}

		 private unsafe void ReleaseNative()
		{
			Eagle.wl* pNative = this.m_pNative;
	
			// The first call sets m_pNative to null, which makes any later call a no-op. Dispose
			// followed by the finalizer, or two Dispose calls, therefore free the block only once.
			if (null != pNative)
			{
				// bkkn runs on the block before delete releases its memory; in the reverse order
				// bkkn would receive freed memory.
				Module1.bkkn(pNative);
	
				Module1.delete(pNative, ((ulong) sizeof(Eagle.wl)));

				this.m_pNative = null;
			}
		}

		 public unsafe Eagle.wl* Native
		{
			get
			{
				return m_pNative;
			}
			set
			{
				Eagle.wl* pOther = value;
	
				// The setter keeps the same pointer: it passes the held block and value to cegb
				// instead of replacing m_pNative. The block behind value is never stored or freed
				// by this object.
				Module1.cegb((Eagle.Bits*) m_pNative, (Eagle.Bits*) pOther);
			}
		}

		 public unsafe Eagle.Bits* NativeBasic
		{
			get
			{
				// Returns whatever bkon gives for the held block, cast to Eagle.Bits*; no new
				// memory is allocated.
				return (Eagle.Bits*) Module1.bkon(m_pNative);
			}
		}

		 public virtual unsafe bool this[int n]
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The int is cast straight to VmsPrivilegesOffsets_t with no range check, so index
				// 3 reads the same position as offset 3.
				return Module1.bkou(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.bkov(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n, 
				value);
			}
		}

		 /// <summary>
		 /// Makes the same native calls as the int indexer, keyed by VmsGroupPrivilege instead of
		 /// int.
		 /// </summary>
		 public unsafe bool this[GuiClr.App.VmsGroupPrivilege n]
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bkou(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.bkov(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n, 
				value);
			}
		}

		 public unsafe void Set(NativeBits a)
		{
			// Uses bkpi, the same call as OrWith, so a.Set(b) and a.OrWith(b) have the same
			// effect.
			Module1.bkpi(m_pNative, a.m_pNative);
		}

		 public unsafe void Set(GuiClr.App.VmsGroupPrivilege n, [MarshalAs(
		UnmanagedType.U1)] bool val)
		{
			// Has the same effect as writing through the VmsGroupPrivilege indexer.
			Module1.bkov(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n, val);
		}

		 public unsafe void Reset(NativeBits a)
		{
			// Calls the two-argument bkow with the other set; the parameterless Reset below uses
			// the one-argument form on this set alone.
			Module1.bkow(m_pNative, a.m_pNative);
		}

		 public virtual unsafe void Reset()
		{
			Module1.bkow(m_pNative);
		}

		 public unsafe void Flip(NativeBits a)
		{
			// Calls bkpo with another set; Flip(VmsGroupPrivilege) uses the bkpo overload that
			// takes a single offset.
			Module1.bkpo(this.m_pNative, a.m_pNative);
		}

		 public unsafe void Flip(GuiClr.App.VmsGroupPrivilege n)
		{
			Module1.bkpo(m_pNative, (CmnSys.Users.VmsPrivilegesOffsets_t) n);
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Test(NativeBits a)
		{
			// Calls bkou with a pointer, whereas the indexers call bkou with an offset.
			return (Module1.bkou(m_pNative, a.m_pNative));
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSubsetOf(NativeBits a)
		{
			return (Module1.bkpn(m_pNative, a.m_pNative));
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsProperSubsetOf(NativeBits a)
		{
			return (Module1.bkpm(m_pNative, a.m_pNative));
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSupersetOf(NativeBits a)
		{
			return (Module1.bkpl(m_pNative, a.m_pNative));
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsProperSupersetOf(NativeBits a)
		{
			return (Module1.bkpk(m_pNative, a.m_pNative));
		}

		 public unsafe int Size
		{
			get
			{
				// The native value is narrowed to int with a cast, as are NumBlocks and Count
				// below.
				return (int) Module1.bkot(m_pNative);
			}
		}

		 public unsafe int NumBlocks
		{
			get
			{
				return (int) Module1.bkos(m_pNative);
			}
		}

		 public unsafe int Count
		{
			get
			{
				return (int) Module1.bkor(m_pNative);
			}
		}

		 public unsafe bool Any
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return (Module1.bkoq(m_pNative));
			}
		}

		 public unsafe bool None
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return (Module1.bkop(m_pNative));
			}
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object other)
		{
			NativeBits pOther = other as NativeBits;
	
			// Returns false for null or for any object that is not a NativeBits, before native
			// code is called. Subclasses such as VmsGroupPrivileges compare through the same bkoo
			// call.
			if (null == pOther) return false;
			
			return (Module1.bkoo(m_pNative, pOther.m_pNative));
		}

		 public unsafe void AndWith(NativeBits other)
		{
			// Changes this set in place and only reads other; OrWith, XorWith and Subtract below
			// work the same way.
			Module1.bkpj(m_pNative, other.m_pNative);
		}

		 public unsafe void OrWith(NativeBits other)
		{
			Module1.bkpi(m_pNative, other.m_pNative);
		}

		 public unsafe void XorWith(NativeBits other)
		{
			Module1.bkph(m_pNative, other.m_pNative);
		}

		 public unsafe void Subtract(NativeBits other)
		{
			Module1.bkpg(m_pNative, other.m_pNative);
		}

		 [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native memory is released on both the disposing and the finalizer paths.
			ReleaseNative();
		}

		 public void Dispose()
		{
			// Suppresses finalization after the release, so the finalizer does not run
			// Dispose(false) a second time.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Null when the allocation returned null, or after ReleaseNative has run. Protected, so
		/// derived classes use the same block.
		/// </summary>
		protected unsafe Eagle.wl* m_pNative;
	}
}

namespace GuiClr.App
{
	/// <summary>
	/// Adds value equality operators, plus &amp; and | operators that build a new result, on top of
	/// NativeBits. Each result owns its own native block.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	public class VmsGroupPrivileges : EagleClr.NativeBits
	{
		 public unsafe VmsGroupPrivileges(Eagle.wl* bits): base(bits)
		{
		}

		 public VmsGroupPrivileges(GuiClr.App.VmsGroupPrivileges bits): base(bits)
		{
		}

		 /// <summary>
		 /// Uses the NativeBits default constructor, which sets up the block through artv.
		 /// </summary>
		 public VmsGroupPrivileges()
		{
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		 public static bool operator == (GuiClr.App.VmsGroupPrivileges lhs, GuiClr.App.VmsGroupPrivileges rhs)
		{
			// The same reference, including both operands being null, is always equal.
			if (object.ReferenceEquals(lhs, rhs)) return true;
	
			// Reached only when exactly one side might be null. A null lhs here means rhs is not
			// null, so the result is false.
			if (object.ReferenceEquals(lhs, null)) return false;
			
			// A null rhs reaches Equals, which returns false for it.
			return (lhs.Equals(rhs));
		}

		 [return: MarshalAs(UnmanagedType.U1)]
		 public static bool operator != (GuiClr.App.VmsGroupPrivileges lhs, GuiClr.App.VmsGroupPrivileges rhs)
		{
			// Plain negation of ==, so null != null is false.
			return !(lhs == rhs);
		}

		/// <summary>
		/// The privileges both sets hold, and those either holds (021's group setup sums and masks
		/// privileges this way); a new set, the operands stay as they are.
		/// </summary>
		public static GuiClr.App.VmsGroupPrivileges operator &(GuiClr.App.VmsGroupPrivileges lhs, GuiClr.App.VmsGroupPrivileges rhs)
		{
			// The copy allocates a new native block, which the caller owns and must dispose or
			// leave to the finalizer. For example, lhs {1,3} and rhs {3,4} give {3}.
			var result = new GuiClr.App.VmsGroupPrivileges(lhs);
			result.AndWith(rhs);
			return result;
		}

		/// <summary>
		/// For example, lhs {1,3} and rhs {3,4} give {1,3,4}; lhs and rhs keep their contents.
		/// </summary>
		public static GuiClr.App.VmsGroupPrivileges operator |(GuiClr.App.VmsGroupPrivileges lhs, GuiClr.App.VmsGroupPrivileges rhs)
		{
			var result = new GuiClr.App.VmsGroupPrivileges(lhs);
			result.OrWith(rhs);
			return result;
		}
	}
}

namespace msclr.interop
{
	internal class context_node_base
	{
		 /// <summary>
		 /// Static flag shared through inheritance with NativeBuffer; nothing here changes it.
		 /// </summary>
		 public static bool _Needs_Context = true;
	}

	/// <summary>
	/// Collects objects in _clean_up_list and, when disposed, disposes every entry that implements
	/// IDisposable.
	/// </summary>
	internal class marshal_context : System.IDisposable
	{
		 private void _Clean_up_marshal_context()
		{
			System.Collections.Generic.LinkedList<object>.Enumerator _Clean_up_list =
			this._clean_up_list.GetEnumerator(
			);
			// An empty list skips the loop entirely. Calling MoveNext before the do-while means
			// Current is read only after a successful move.
			if (_Clean_up_list.MoveNext())
			{
				do
				{
					System.IDisposable _Temp_Resource = _Clean_up_list.Current as
					System.IDisposable;
					// Entries that do not implement IDisposable are skipped without any error.
					if (_Temp_Resource != null)
						_Temp_Resource.Dispose();
				}
				while (_Clean_up_list.MoveNext());
			}
		}

		 /// <summary>
		 /// The reference is readonly, but the list's contents can still change.
		 /// </summary>
		 internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list =
		new System.Collections.Generic.LinkedList<object>();

		 protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// There is no finalizer, so cleanup runs only through Dispose(); with disposing false,
			// nothing happens.
			if (disposing)
				_Clean_up_marshal_context();
		}

		 public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Passes _ptr to Module1.bjxc, either from Dispose or from the finalizer.
	/// </summary>
	internal class NativeBuffer : msclr.interop.context_node_base, System.IDisposable
	{
		 ~NativeBuffer()
		{
			Dispose(false);
		}

		 [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Runs whether disposing is true or false.
			destroyStreamGroupDestructor ();
		}

		 private unsafe void destroyStreamGroupDestructor()
		{
			Module1.bjxc(_ptr);
		}

		 public void Dispose()
		{
			Dispose(true);
			// After a Dispose() call the finalizer is suppressed, so bjxc is not called a second
			// time by finalization.
			System.GC.SuppressFinalize(this);
		}

		private unsafe sbyte* _ptr;
	}
}
