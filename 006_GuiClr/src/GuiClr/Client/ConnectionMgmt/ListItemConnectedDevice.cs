/*
 * A device row that adds a status text and an active flag. It overrides Active and TextColour_
 * from ListItemDevice. Inactive rows draw in the system grey text colour, and active rows keep the
 * base colour. The icons, status texts and inactive colour are static, so every row shares one
 * set.
 */
using System;
using System.Drawing;

using GuiClr.Base.Controls;

namespace GuiClr.Client.ConnectionMgmt
{
	public class ListItemConnectedDevice
		: ListItemDevice
	{
		// Internal attributes
		private String									m_pStatusString;
		private Bitmap									m_pStatusBmp;
		private Boolean									m_bStatusBold;

		/// <summary>
		/// Rows start active, so they use the normal text colour until this flag is cleared.
		/// </summary>
		private Boolean									m_bActive = true;

		/// <summary>
		/// Static, so one value is shared by every row of this type.
		/// </summary>
		public static int								s_nameStart;

		// Internal attributes, status icon
		private static Bitmap							ms_pErrorImage;
		private static Bitmap							ms_pWarningImage;
		private static Bitmap							ms_pUpgradeImage;

		// Internal attributes, status
		private static String							ms_pStatusConnected;
		private static String							ms_pStatusUpgrading;
		private static String							ms_pStatusFailoverActive;
		private static String							ms_pStatusErrorGeneral;
		private static String							ms_pStatusErrorNotPresent;
		private static String							ms_pStatusErrorTimedOut;
		private static String							ms_pStatusErrorIncompatible;
		private static String							ms_pStatusErrorNetwork;
		private static String							ms_pStatusErrorFailed;
		private static String							ms_pStatusErrorInvalidTime;
		private static String							ms_pStatusErrorLicense;
		private static String							ms_pStatusErrorResourceInUse;
		private static String							ms_pStatusErrorAuthFailed;

		// Internal attributes, inactive
		private static Color							ms_inactiveColour;

		// Construction/destruction
		public ListItemConnectedDevice()
		{
		}

		private void Destruct_()
		{
		}

		// Attributes
		public String Status
		{
			// The status sorter compares this value. It can be null, and String.Compare orders
			// null before any string.
			get { return m_pStatusString; }
		}

		protected override Color TextColour_
		{
			get
			{
				// The grey only replaces the base colour while the row is inactive.
				if(!m_bActive) return SystemColors.GrayText;
				return base.TextColour_;
			}
		}

		public override Boolean Active
		{
			get { return m_bActive; }
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				base.Dispose(true);
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
