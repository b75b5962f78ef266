/*
 * Speaker setup page that lists speaker items and draws a live microphone level bar. The client
 * system pushes levels through ClientMicrophoneLevel; each one is stored and the bar is repainted.
 * Destruct_ detaches these handlers and stops the level feed before disposal releases the native
 * handles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client;
using GuiClr.Client.Controls;
using Core = NativeHandles;
using System.Runtime.InteropServices;

namespace GuiClr.Client.SetupWindows
{
	partial class DeviceSpeakerSetupPage: ControlSetSetupPage
	{
		private readonly Core.ClientSystemHandle m_pClientSystemVC;
		private ListView<SpeakerItem> m_pSpeakerList;
		private System.Windows.Forms.Label m_pLevelLabel;
		private Control m_pLevelControl;
		/// <summary>
		/// Fraction of the bar's width to fill red; at 0 the whole bar stays dark red.
		/// </summary>
		private float m_level = 0.0F;
		private readonly Core.ViewControlRef m_pLinksSetupVC;
		private System.Windows.Forms.Label m_pSpeakerListLabel;

		readonly Core.SpeakerPageNativeHandle m_pNativeImpl;

		#pragma warning disable 109
		private unsafe void Destruct_()
		{
			// Assumes that the parent's destructor is called last
			m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;

			m_pClientSystemVC.op_MemberSelection().ClientMicrophoneLevel -= OnClientMicrophoneLevel_;
			m_pClientSystemVC.op_MemberSelection().SendClientMicrophoneLevel = false;
			CloseCSView_();
		}

		#pragma warning restore 109
		
		public static Image GetImage()
		{
			return ResourceLoader.GetBitmap("Audio");
		}
		
		private void OnClientMicrophoneLevel_(float level)
		{
			m_level = level;
			// Invalidate only queues a repaint; OnLevelControlPaint_ reads m_level when it draws.
			m_pLevelControl.Invalidate();
		}
		
		private void OnLevelControlPaint_(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			if(graphics != null) {
				Color darkRed = Color.DarkRed;
				graphics.Clear(darkRed);
				{
					int height = m_pLevelControl.Height;
					int width = m_pLevelControl.Width;
					// The red width is truncated to an integer: a width of 150 at level 0.333
					// gives 49.95, drawn as 49 pixels.
					graphics.FillRectangle(Brushes.Red, 0, 0, (int) ((double) width * m_level), height);
				}
			}
		}
		
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			// On the finalizer path only the native page and the base are released; the event
			// handlers and the other handles are not touched.
			if(!b) {
				try {
					m_pNativeImpl.Dispose();
				} finally {
					base.Dispose(false);
				}
			} else {
				try {
					Destruct_();
				} finally {
					try {
						base.Dispose(true);
					} finally {
						try {
							m_pNativeImpl.Dispose();
						} finally {
							try {
								m_pLinksSetupVC.Dispose();
							} finally {
								m_pClientSystemVC.Dispose();
							}
						}
					}
				}
			}
		}
	}
}
