/*
 * Holds a notification's message texts and severity level, while its time stamp lives in a native
 * object reached through a handle holder by pointer. Disposal runs Destruct_ and then releases the
 * holder in a finally, so the holder is freed even if Destruct_ throws. The false branch only runs
 * Destruct_.
 */
using System;

using Eagle;
using boost;

namespace GuiClr.ViewWindow
{
	public abstract unsafe partial class UserNotification : IDisposable
	{
		string                          m_pErrorMessage;
		string                          m_pErrorMessageDetailed;
		UserNotificationLevel           m_level;

		readonly NativeHandles.NativeHandleHolder	m_pNativeImpl;

		public abstract void DoAction();

		public void Destruct_()
		{
		}

		public SysTime* get_TimeStamp(SysTime* pTimeStamp)
		{
			// Fills the caller's buffer from the native object and returns that same pointer.
			operator_SysTime(pTimeStamp, NativeImpl);
			return pTimeStamp;
		}

		public void set_TimeStamp(SysTime* timeStamp)
		{
			set_timestamp(NativeImpl, timeStamp);
		}

		public string ErrorMessage
		{
			get
			{
				return m_pErrorMessage;
			}
			set
			{
				m_pErrorMessage = value;
			}
		}
		public string ErrorMessageDetailed
		{
			get
			{
				return m_pErrorMessageDetailed;
			}
			set
			{
				m_pErrorMessageDetailed = value;
			}
		}

		public UserNotificationLevel Level
		{
			get
			{
				return m_level;
			}
			set
			{
				m_level = value;
			}
		}

		NativeImplUserNotification* NativeImpl
		{
			get
			{
				return m_pNativeImpl.GetRef();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					m_pNativeImpl.Dispose();
				}
			}
			else
			{
				Destruct_();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
