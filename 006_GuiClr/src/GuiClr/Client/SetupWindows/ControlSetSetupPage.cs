#pragma warning restore 108  // 'member' hides inherited member 'SetupButton_t.member'. Use the new keyword if hiding was intended.

using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.Base;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.SetupWindows
{
	///  <summary>
	///	 Instances of classes derived from this class manage Forms that
	///	 are essentially a composition of user controls. This relieves
	///	 the derived class from creating and updating the user controls,
	///	 which are an important part of the model.
	///  </summary>

	public abstract partial class ControlSetSetupPage : SetupPage
	{
		///  <summary>
		///  The controls managed by this page.
		///  </summary>

		protected List<ISetupPageControl> m_pControlList;

		private ControlSetSetupVC m_pControlSetSetupVC;
		private CmnClient.ControlSetViewState_t m_csViewState;
		private bool m_bReadOnly;

		#region Construction and destruction

		///  <summary>
		///	 bReadOnly = false is normal creation and opens a view. 
		///	 bReadOnly = true opens the form in read-only mode.
		///  </summary>
		///  <param name="bReadOnly"></param>

		public ControlSetSetupPage(bool bReadOnly)
		{
			m_csViewState = CmnClient.ControlSetViewState_t.Uninitialized;
			m_bReadOnly = bReadOnly;

			//	If we throw in Construct_, we have to clean up ourselves.

			bool bSet = false;

			try
			{
				Construct_();
				bSet = true;
			}

			finally
			{
				// A throwing Construct_ leaves no usable object, so the base is disposed here
				// before the exception propagates.
				if (!bSet)
					base.Dispose(true);
			}
		}

		///  <summary>
		///  Normal creation of which derived class instances are an example.
		///  </summary>

		public ControlSetSetupPage()
		{
			m_csViewState = CmnClient.ControlSetViewState_t.Uninitialized;
			m_bReadOnly = false;

			//	If we throw in Construct_, we have to clean up ourselves.

			bool bSet = false;

			try
			{
				Construct_();
				bSet = true;
			}

			finally
			{
				// Same cleanup as the read-only constructor when Construct_ throws.
				if (!bSet)
					base.Dispose(true);
			}
		}

		#endregion

		///	<summary>
		///	Opens a view on the selected device.
		///	</summary>
		protected void OpenCSView_()
		{
			// With no controls there is nothing to follow, so the view is torn down and the page
			// state refreshed instead of opening an empty view.
			if (m_pControlList.Count == 0)
			{
				CloseCSView_(true);
				OnPageStateChanged_();
			}
			else
			{
				m_pControlSetSetupVC.OpenView();

				// Set only after OpenView returns, so a throw from OpenView leaves the previous
				// state in place.
				m_csViewState = CmnClient.ControlSetViewState_t.SVS_Success;
			}
		}

		///	<summary>
		///	Closes control set setup view, may reopen later.
		///	</summary>
		///	<param name="bExplicitClose">Call m_pControlSetSetupVC.CloseView().</param>
		unsafe private void CloseCSView_( bool bExplicitClose )
		{
			if (m_pControlSetSetupVC != null)
			{
				// Unhooked before the list is cleared, so a late item change cannot reach controls
				// that are being unmapped.
				m_pControlSetSetupVC.InfoItemChanged -= OnInfoItemChanged_;

				// Passing false leaves the view open and only detaches this page from it.
				if (bExplicitClose)
					m_pControlSetSetupVC.CloseView();
			}

			// Every control is unmapped before the list is emptied; callers rebuild the list
			// before reopening.
			foreach (ISetupPageControl iSetupPageControl in m_pControlList)
				iSetupPageControl.UnMapControl();

			m_pControlList.Clear();

			ControlSetSetupVC pVC = m_pControlSetSetupVC;

			if (pVC != null)
			{
				// RemoveVC_ gets a local copy, and the field is nulled only after it returns.
				RemoveVC_(pVC);
				m_pControlSetSetupVC = null;
			}

			// Reset on every close, so GetControlSetViewState reads Uninitialized until the next
			// successful open.
			m_csViewState = CmnClient.ControlSetViewState_t.Uninitialized;
		}

		///	<summary>
		///	Overload closing control set setup view with an explicit close.
		///	</summary>
		protected void CloseCSView_()
		{
			CloseCSView_(true);
		}

		///	<summary>
		///	Determines whether the control set setup view has been created
		///	and opened on the selected device.
		///	</summary>
		protected CmnClient.ControlSetViewState_t GetControlSetViewState()
		{
			return m_csViewState;
		}

		///	<summary>
		///	Called after m_pControlSetSetupVC informs us that we have changes to deal with.
		///	We'll have to update the display.
		///	</summary>
		virtual protected void ControlSetInfoItemsChanged_()
		{
		}

		///	<summary>
		///	Marks the control set view pending unless the page is disabled or committing.
		///	</summary>
		protected override void OnPageStateChanged_( CmnClient.SetupPageState_t oldPageState )
		{
			// Base runs first so GetPageState_ below already reports the new state.
			base.OnPageStateChanged_(oldPageState);

			//	Force this to a transitioning connection state.

			if (
				GetPageState_() != CmnClient.SetupPageState_t.SPS_Disabled &&
				GetPageState_() != CmnClient.SetupPageState_t.SPS_ExplicitCommit &&
				GetPageState_() != CmnClient.SetupPageState_t.SPS_PendingCommit
				)
			{
				// Disabled and commit states keep the current view state; every other state marks
				// it Pending until the view reopens.
				m_csViewState = CmnClient.ControlSetViewState_t.Pending;
			}
		}

		///	<summary>
		///	Resets each control to its default.
		///	</summary>
		protected override void OnRestoreDefaults_()
		{
			// Base defaults are restored before each control resets its own value.
			base.OnRestoreDefaults_();

			foreach (ISetupPageControl iSetupPageControl in m_pControlList)
				iSetupPageControl.SetToDefault();
		}

		///	<summary>
		///	Define OnApplyToDevices_ instead of overriding the directly event-driven
		///	method.
		///	</summary>
		protected override unsafe void OnApplyToDevices_()
		{
			// The form gets the live control list, not a copy; the using block disposes it even if
			// ShowDialog throws.
			using ( ApplyToDevicesForm applyToDevicesForm = new ApplyToDevicesForm(
				GetSelectedDevice(),
				m_pControlList ))
			{
				applyToDevicesForm.ShowDialog();
			}
		}

		private void Construct_()
		{
			// Created before anything else so OpenCSView_, CloseCSView_ and the event handler
			// never see a null list.
			m_pControlList = new List<ISetupPageControl>();

			SetupButtons =
				SetupButton_t.cancel |
				SetupButton_t.ok |
				SetupButton_t.apply;
		}

		private void Destruct_()
		{
			CloseCSView_();
		}

		//	ISetupVC events.

		unsafe private void OnInfoItemChanged_(
			object sender,
			boost.InfoGroupInfo*	pInfo,
			boost.InfoGroupItem*	pItem )
		{
			// Each control picks out the item it shows; the derived hook runs only after all
			// controls are updated.
			foreach (ISetupPageControl iSetupPageControl in m_pControlList)
				iSetupPageControl.UpdateUIControl(pInfo, pItem);

			ControlSetInfoItemsChanged_();
		}

		#region	Component Designer generated code

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Overridden from System.ComponentModel.Component.</remarks>
		protected override void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				try
				{
					// Destruct_ runs on the disposing path only, and base disposal still
					// follows if it throws.
					this.Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		#endregion
	}
}
