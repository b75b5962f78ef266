using System.Windows.Forms;

using Eagle;
using boost;
using GuiClr.Base.Controls;

namespace GuiClr.ViewWindow
{
	public abstract unsafe partial class UserNotificationEvent : UserNotification
	{
		readonly NativeHandles.NativeEventHolder	m_pNativeImpl;

		public NativeEvent* GetEvent()
		{
			return (NativeEvent*)m_pNativeImpl.op_MemberSelection();
		}

		public void SetEvent(NativeEvent* pEvent)
		{
			SetEvent((NativeEvent*)m_pNativeImpl.op_MemberSelection(), pEvent);
		}

		public void ReserveEventSlot()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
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
						m_pNativeImpl.Dispose();
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
