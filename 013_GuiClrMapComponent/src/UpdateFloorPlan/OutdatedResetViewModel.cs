using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.UpdateFloorPlan
{
	/// <summary>
	/// See <seealso cref="OutdatedResetViewModel"/>
	/// </summary>
	public class OutdatedResetViewModel : ProxyBase, IOutdatedResetViewModel
	{
		#region Members

		private bool m_isFirstSelected;
		private bool m_isSecondSelected;
		private bool m_isThirdSelected;
		private bool m_isAllSelected;

		private IMapViewModel m_mapViewModel;

		private Action m_assignClusterForSeamlessCb;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public OutdatedResetViewModel(IMapViewModel mapViewModel, ClusterInfo clusterInfo, Action assignClusterCb)
		{
			// The cluster is only captured by the confirmation command, so a null one is rejected
			// now rather than when the user confirms.
			m_mapViewModel = mapViewModel ?? throw new ArgumentNullException("MapViewModel was not provided");

			if (clusterInfo == null)
				throw new ArgumentNullException("ClusterInfo was not provided");

			m_assignClusterForSeamlessCb = assignClusterCb ?? throw new ArgumentNullException("Seamless Cluster Assignment Callback was not provided");

			m_isFirstSelected = false;
			m_isSecondSelected = false;
			m_isThirdSelected = false;
			m_isAllSelected = false;

			// The command can run only while all three checks are ticked; its state follows
			// IsAllSelected.
			ConfirmationCommand = new AwaitableDelegateCommand(async () => await OnConfirmation_(clusterInfo), () => m_isAllSelected);
		}

		#endregion

		#region Public Properties/Methods

		/// <summary>
		/// <see cref="ICommand"/> to perform an action when the write confirmation button is clicked.
		/// </summary>
		public AwaitableDelegateCommand ConfirmationCommand { get; }

		/// <summary>
		/// Identification of first user check performed.
		/// </summary>
		public bool IsFirstSelected
		{
			// Getters are private so the view can set checks but only this class reads them to
			// derive IsAllSelected.
			private get => m_isFirstSelected;
			set
			{
				// The combined flag is recomputed after every change, so unticking any box
				// disables confirmation again.
				SetValue_(ref m_isFirstSelected, value, new[] { nameof(IsFirstSelected) });
				OnUpdateResetDialogChecks_();
			}
		}

		/// <summary>
		/// Identification of second user check performed.
		/// </summary>
		public bool IsSecondSelected
		{
			private get => m_isSecondSelected;
			set
			{
				SetValue_(ref m_isSecondSelected, value, new[] { nameof(IsSecondSelected) });
				OnUpdateResetDialogChecks_();
			}
		}

		/// <summary>
		/// Identification of third user check performed.
		/// </summary>
		public bool IsThirdSelected
		{
			private get => m_isThirdSelected;
			set
			{
				SetValue_(ref m_isThirdSelected, value, new[] { nameof(IsThirdSelected) });
				OnUpdateResetDialogChecks_();
			}
		}

		/// <summary>
		/// Identification of all user checks performed.
		/// </summary>
		public bool IsAllSelected
		{
			get => m_isAllSelected;
			private set => SetValue_(ref m_isAllSelected, value, new[] { nameof(IsAllSelected) });
		}

		#endregion

		#region Private Helpers

		/// <summary>
		/// Update whether all the checkboxes have been selected during a reset.
		/// </summary>
		private void OnUpdateResetDialogChecks_()
		{
			// True only when all three boxes are ticked; a single false keeps the reset disabled.
			IsAllSelected = IsFirstSelected && IsSecondSelected && IsThirdSelected;
		}

		/// <summary>
		/// Perform a reset when all items have been checked and user confirms.
		/// </summary>
		private async Task OnConfirmation_(ClusterInfo clusterInfo)
		{
			// Validate checkboxes are set to true
			var didEnterEdit = m_isAllSelected && await (m_mapViewModel?.EnterEditAndReset(clusterInfo.Id));

			// If edit was entered, start creation of cluster map
			if (didEnterEdit)
			{
				// Map creation starts only after EnterEditAndReset reports success; a failed or
				// refused reset leaves the map untouched.
				m_mapViewModel?.EnterMapCreationForCluster(clusterInfo.Id);

				// Assign cluster back to editing area in seamless
				m_assignClusterForSeamlessCb.Invoke();
			}
		}
		/// <summary>
		/// <see cref="IDisposable"/>
		/// </summary>
		public void Dispose()
		{
			// References are dropped so a later confirmation does nothing through the map view
			// model; invoking the callback after this would throw.
			m_mapViewModel = null;
			m_assignClusterForSeamlessCb = null;
		}

		#endregion

	}
}
