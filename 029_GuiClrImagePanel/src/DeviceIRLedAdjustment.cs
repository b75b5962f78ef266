/*
 * Loads and saves a device's infrared LED configuration list through a directory view. OnOpen
 * stores the device, opens the view at Setup/Devices/<device root>/General/IrLedConfig and
 * subscribes to value changes. Incoming extended values under that path are deserialized into the
 * list, and InfraredLeds is raised. Apply serializes the list into a memory stream, stores it at
 * that path and submits; the submit callback then commits, and the commit callback sets
 * ShowStatus. Dispose unsubscribes and disposes the view, then clears the list and the device.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Collections.Generic;

using EagleClr;

namespace GuiClr.ImagePanel
{
	public class DeviceIRLedAdjustment : GuiClr.ProxyBase, IDisposable
	{
		public DeviceIRLedAdjustment(Directory.IDirectoryView directoryView = null)
		{
			m_directoryView = directoryView;

			m_leds = new List<IRLedConfig>();
			ApplyCommand = new Command(Apply_);
		}

		public System.Collections.ObjectModel.ObservableCollection<IRLedConfig> InfraredLeds
		{
			// Builds a new ObservableCollection from m_leds on every get, so adding or removing
			// items in the returned collection does not change m_leds.
			get { return new System.Collections.ObjectModel.ObservableCollection<IRLedConfig>(m_leds); }
		}

		public bool ShowStatus
		{
			get { return m_showStatus; }
			// Cleared when Apply sends the data and set again once the commit callback runs,
			// whether or not the commit failed.
			set { SetValue_(ref m_showStatus, value, () => ShowStatus); }
		}

		public Command ApplyCommand
		{
			get;
		}

		#region Indirect Methods

		private void Apply_()
		{
			// Apply does nothing until OnOpen has supplied a device.
			if (m_device == null)
				return;

			var path = CreateDirectoryLocationString_();
			var stream = new MemoryStream();
			try
			{
				// If serialization fails the error is logged and nothing is sent.
				App.Serializer.SerializeAll(stream, m_leds);				
			}
			catch (Exception ex)
			{
				sr_logger.Error("Failed to Serialize stream: " + ex.ToString());
				return;
			}

			var data = new Iotas.IotaExtended("IrLedConfigs", stream);
			m_directoryView.SetValue(path, data);
			// Submit is only the first step: OnSubmit_ then calls Commit, and OnCommit_ reports
			// the final result.
			m_directoryView.Submit(OnSubmit_);

			ShowStatus = false;
		}

		#endregion

		#region Public Interface

		public void OnOpen(App.DeviceGid deviceGid)
		{
			Open_(deviceGid);
		}

		public void Dispose()
		{
			if (m_directoryView != null)
			{
				m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
				m_directoryView.Dispose();
				m_directoryView = null;
			}
			m_leds.Clear();
			m_device = null;
		}

		#endregion

		#region Definitions

		private const string k_rootPath = "Setup/Devices/";
		private const string k_irLedPath = "/General/IrLedConfig";

		#endregion Definitions

		#region Private Methods

		private string CreateDirectoryLocationString_()
		{
			// For a RootString of "R" this gives "Setup/Devices/R/General/IrLedConfig".
			return k_rootPath + m_device.RootString + k_irLedPath;
		}

		private void OnDirectoryValueChanged_(string path, Iotas.Iota value, bool bIsLastChange)
		{
			// The match is a substring test on the IrLedConfig suffix, not the full device path;
			// values that are not IotaExtended are ignored.
			if (path.Contains(k_irLedPath) && value is Iotas.IotaExtended)
			{
				var exp = (value as Iotas.IotaExtended);
				var stream = exp?.Value;
				try
				{
					m_leds = App.Serializer.Deserialize<List<IRLedConfig>>(stream);
				}
				catch(Exception ex)
				{
					// On a bad payload the current list is emptied rather than kept, and the
					// property change below still fires so bindings show the empty list.
					m_leds.Clear();
					sr_logger.Error("Failed to De-serialize stream: " + ex.ToString());
				}
				RaisePropertyChanged_(() => InfraredLeds);
			}
		}

		private void OnCommit_(App.ViewRequestResult result)
		{
			var err = result.Error;
			if (err.IsFailure())
			{
				sr_logger.Error($"Failed to commit change: {err}");
				Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("ImagePanelPopupInfraredLedsLoadingFailedText"),
					EagleClr.Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.OK, Controls.DialogManager.Icon.Warning);
			}
			// Set even after a failure, so the status display returns once the commit round trip
			// ends.
			ShowStatus = true;
		}

		private void OnSubmit_(App.ViewRequestResult result)
		{
			var err = result.Error;
			if (err.IsFailure())
			{
				sr_logger.Error($"Failed to submit change: {err}");
				Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("ImagePanelPopupInfraredLedsLoadingFailedText"),
					EagleClr.Localization.GetString("MainWindowTitle"), Controls.DialogManager.Buttons.OK, Controls.DialogManager.Icon.Warning);
			}
			// Dispose can null the view between Submit and this callback; in that case the commit
			// is skipped.
			if (m_directoryView == null)
			{
				sr_logger.Error("DirectoryView disposed before changes committed.");
				return;
			}
			m_directoryView.Commit(OnCommit_);
		}

		private void OnViewOpened_(object sender, EagleClr.Error error)
		{
			if (error.IsFailure())
			{
				sr_logger.Error($"Failed to open view: {error}");
			}
		}

		#region Invocation Methods

		private void Open_(App.DeviceGid deviceGid)
		{
			m_device = deviceGid;
			if (m_device == null)
				return;

			var path = CreateDirectoryLocationString_();
			// Reuses the view passed to the constructor or created by an earlier open, and creates
			// one only when none exists.
			if (m_directoryView == null)
			{
				m_directoryView = new Directory.DirectoryView(m_device.ToServerGid);
			}
			m_directoryView.Open(new[] { path }, OnViewOpened_);
			// The handler is added on each call to Open_.
			m_directoryView.ValueChanged += OnDirectoryValueChanged_;
		}

		#endregion

		#endregion

		#region Data

		private static readonly EagleClr.Logger sr_logger = new EagleClr.Logger("GuiClr.App.InfraredledAdjustment");

		private App.DeviceGid m_device;
		private Directory.IDirectoryView m_directoryView;

		private List<IRLedConfig> m_leds;
		private bool m_showStatus;
		#endregion
	}
}
