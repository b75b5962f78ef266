/*
 * Microphone setup page with a list of microphone items and a listen toggle, backed by native
 * handles for the client system, the links view and a native page implementation. Clicking Listen
 * flips the listening state through SetListening_, and a change in enabled state can switch
 * listening off again. Teardown runs in a fixed order: Destruct_ still uses the client system
 * handle, so it must run before that handle is disposed.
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
using GuiClr.Forms;
using GuiClr.ImagePanel;
using Core = NativeHandles;
using System.Runtime.InteropServices;

namespace GuiClr.Client.SetupWindows
{
	partial class DeviceMicrophoneSetupPage: ControlSetSetupPage
	{
		private readonly Core.ClientSystemHandle m_pClientSystemVC;
		private ListView<MicItem> m_pMicList;
		private GuiClr.Base.Controls.Button m_pListenButton;
		private GuiClr.ImagePanel.ImagePanel m_pListenImagePanel;
		private ImagePanelClientSpeaker m_pListenVolume;
		private ImagePanelClientSpeaker m_pPreviousVolume;
		private bool m_bListening = false;
		private readonly Core.ViewControlRef m_pLinksSetupVC;
		private System.Windows.Forms.Label m_pMicListLabel;

		readonly Core.MicPageNativeHandle m_pNativeImpl;

		/// <summary>
		/// Unsubscribes from the server-list event and closes the view, then re-enables the speaker
		/// control held in m_pPreviousVolume, if there is one.
		/// </summary>
		private unsafe void Destruct_()
		{
			// Assumes that the parent's destructor is called last
			m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
			CloseCSView_();
			ImagePanelClientSpeaker wrapper = m_pPreviousVolume;
			if(wrapper != null) {
				wrapper.Enabled = true;
			}
		}
		
		public static Image GetImage()
		{
			return ResourceLoader.GetBitmap("AudioInput");
		}
		
		private void OnListenClick_(object sender, System.EventArgs e)
		{
			bool bListen;
			bListen = !m_bListening;
			SetListening_(bListen);
		}
		
		/// <summary>
		/// Listen is available only when an item is selected and its enable box is checked; a null
		/// selection counts as unavailable. If availability is lost while listening, listening is
		/// stopped.
		/// </summary>
		private void OnEnabledChanged_(object sender, System.EventArgs e)
		{
			bool bListenAvailable;
			{
				MicItem tmpItem;
				MicItem item = m_pMicList.SelectedItem;
				if(item != null) {
					tmpItem = item;
				} else {
					tmpItem = null;
				}
				int tmpResult;
				{
					MicItem tmpItem1;
					if(tmpItem != null) {
						tmpItem1 = tmpItem;
					} else {
						tmpItem1 = null;
					}
					if(tmpItem1 != null && tmpItem.m_pEnableCheckBox.Checked) {
						tmpResult = 1;
					} else {
						tmpResult = 0;
					}
				}
				bListenAvailable = tmpResult != 0;
			}
			m_pListenButton.Enabled = bListenAvailable;
			if(!bListenAvailable && m_bListening) {
				SetListening_(false);
			}
		}
		
		#pragma warning disable 109
		private void Construct_()
		{
		}

		#pragma warning restore 109
		
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if(!b) {
				try {
					Destruct_();
				} finally {
					base.Dispose(false);
				}
			} else {
				try {
					Destruct_();
				} finally {
					// Each release sits in the finally of the one before it. The base, native
					// page, links view and client system handle are therefore each attempted even
					// if an earlier step throws.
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
