/*
 * An image-panel alert of the rule type that cannot be acknowledged and is cleared when selected;
 * it owns a native handle, which Dispose releases after the base alert has been disposed.
 */
using System;
using System.Runtime.InteropServices;

using GuiClr;

namespace GuiClr.ViewWindow
{
	public class ImagePanelAlertRule : ImagePanel.ImagePanelAlert
	{
		private readonly NativeHandles.AlertRuleHandle m_pNativeImpl;

		public override ImagePanel.ImagePanelAlertType_t Type
		{
			get
			{
				return ImagePanel.ImagePanelAlertType_t.AlertRule;
			}
		}

		public override bool CanAcknowledge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return false;
			}
		}

		public override bool ClearOnSelection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		private unsafe ImagePanelAlertRuleNativeImpl* RuleNativeImpl
		{
			get
			{
				return m_pNativeImpl.GetRef();
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally blocks still run after this return, so base disposal and handle
					// release both happen, while the trailing base.Dispose(false) is reached only
					// on the non-disposing path.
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
						((IDisposable)(m_pNativeImpl)).Dispose();
					}
				}
			}
			base.Dispose(false);
		}
	}
}
