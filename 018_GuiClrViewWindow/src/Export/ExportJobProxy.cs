/*
 * Wraps one export job for data binding: a start method hooks the job's progress event and a
 * one-shot timer, then starts the job. Each progress report updates the percentage, the frame
 * count, the megabytes written and a projected total size. It also maps the job's status to a
 * display state and a localized message. The timer wakes every five seconds to re-estimate the
 * time remaining from elapsed time and percentage, and restarts itself only while the percentage
 * is above zero. Commands pause, resume, stop or restore the job, and a start is ignored unless
 * the state is Idle or Complete.
 */
using System;
using System.Linq.Expressions;
using System.Timers;
using System.Windows;
using System.Windows.Input;

using EagleClr;

using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.Utils;
using GuiClr.ViewWindow.Alerts;
using GuiClr.WpfBase.Enums;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Export
{
	public class ExportJobProxy : ProxyBase, IExportJobProxy
	{
		/// <summary>
		/// Forced onto Percentage when the job reports completion, whatever the last reported
		/// progress was.
		/// </summary>
		private const short k_completePercentage = 100;
		/// <summary>
		/// Divisor that turns kilobytes into megabytes in OnUpdateProgressChanged_.
		/// </summary>
		private const double k_kbPerMb = 1024.0;
		private const int k_millisecondsPerSecond = 1000;
		private const int k_timeSpanSeconds = 5;

		private readonly EstimatedTimeLeftCalculator m_timeCalculator;
		private readonly Timer m_timer;

		private IAlertManager m_alertManager;
		private double m_data;
		private double m_estimate;
		private IExportAlertFactory m_exportAlertFactory;
		private IExportJob m_exportJob;
		private int m_frames;
		private GuiManager m_guiManager;
		/// <summary>
		/// Stays DateTime.MinValue until the first pause, which is how Resume_ tells whether a
		/// pause has happened.
		/// </summary>
		private DateTime m_pauseTime;
		private int m_percentage;
		private DateTime m_startTime;
		private string m_statusMessage;
		private TimeSpan m_timeRemaining;
		private ExportJobState m_status = ExportJobState.Idle;

		public ExportJobProxy(IAlertManager alertManager = null,
			IExportAlertFactory exportAlertFactory = null,
			GuiManager guiManager = null)
		{
			// Each dependency falls back to the GuiManager singleton, or to a new factory, when it
			// is not supplied.
			m_alertManager = alertManager ?? GuiManager.Instance.AlertManager;
			m_exportAlertFactory = exportAlertFactory ?? new ExportAlertFactory();
			m_guiManager = guiManager ?? GuiManager.Instance;

			// AutoReset is off, so each Start fires the timer once; OnTimerElapsed_ restarts it
			// after each estimate, giving a tick every 5,000 ms (1,000 × 5).
			m_timer = new Timer(k_millisecondsPerSecond * k_timeSpanSeconds) { AutoReset = false };
			m_timeCalculator = new EstimatedTimeLeftCalculator();
		}

		public double AspectRatio { get; private set; }

		public double Data
		{
			get { return m_data; }
			private set { SetValue_(ref m_data, value, () => Data); }
		}

		public IDisplayAdjustmentProxy DisplayAdjustmentProperties { get; private set; }

		public double Estimate
		{
			get { return m_estimate; }
			private set { SetValue_(ref m_estimate, value, () => Estimate); }
		}

		public string FileName
		{
			// Empty string when no job is attached, for example after Stop_ or Restore_.
			get { return m_exportJob != null ? m_exportJob.FileName : ""; }
		}

		public int Frames
		{
			get { return m_frames; }
			private set { SetValue_(ref m_frames, value, () => Frames); }
		}

		public bool IsFileExport { get; private set; }

		public Uuid JobId { get; private set; }

		public int Percentage
		{
			get { return m_percentage; }
			private set
			{
				// PercentChanged fires only when SetValue_ returns true, and passes the value as
				// text, for example "42".
				if (SetValue_(ref m_percentage, value, () => Percentage))
				{
					PercentChanged?.Invoke(value.ToString());
				}
			}
		}

		public Rect Roi { get; private set; }

		public ExportJobState Status
		{
			get { return m_status; }
			private set
			{
				// StatusChanged fires on the same condition, after the new state has been stored.
				if (SetValue_(ref m_status, value, () => Status))
				{
					StatusChanged?.Invoke();
				}
			}
		}

		public string StatusMessage
		{
			get { return m_statusMessage; }
			private set { SetValue_(ref m_statusMessage, value, () => StatusMessage); }
		}

		public TimeSpan TimeRemaining
		{
			get { return m_timeRemaining; }
			private set { SetValue_(ref m_timeRemaining, value, () => TimeRemaining); }
		}

		/// <summary>
		/// Command to open the export file or its containing folder.
		/// </summary>
		public ICommand OpenFolderCommand => new Command(OpenFolder_);

		/// <summary>
		/// Command to pause an export.
		/// </summary>
		public ICommand PauseCommand => new Command(Pause_);

		/// <summary>
		/// Command to remove export from queue.
		/// </summary>
		public ICommand RemoveCommand => new Command(null, Remove_);

		/// <summary>
		/// Command to restore the exports to idle state.
		/// </summary>
		public ICommand RestoreCommand => new Command(Restore_);

		/// <summary>
		/// Command to resume a paused export.
		/// </summary>
		public ICommand ResumeCommand => new Command(Resume_);

		/// <summary>
		/// Command to stop an export.
		/// </summary>
		public ICommand StopCommand => new Command(Stop_);

		/// <summary>
		/// Opens the containing folder of the file.
		/// </summary>
		private void OpenFolder_()
		{
			FileNameOps.TryOpenFileThenFolder(FileName);
		}

		/// <summary>
		/// Pauses the export.
		/// </summary>
		private void Pause_()
		{
			m_exportJob.Pause();
			// The timer stops so that no estimate runs while paused, and the pause moment is kept
			// so Resume_ can remove the paused span from the elapsed time.
			m_timer.Stop();
			m_pauseTime = DateTime.Now;
			StatusMessage = Localization.GetString("ExportPausedMsg");
			Status = ExportJobState.Paused;
		}

		/// <summary>
		/// Removes the export from the queue.
		/// </summary>
		/// <param name="export">Export to remove.</param>
		private void Remove_(object export)
		{
			// The command parameter must be an IExport; anything else, including null, is ignored.
			if (export is IExport exportToRemove)
			{
				m_guiManager.ExportManager.ExportQueue.Remove(exportToRemove);
			}
		}

		/// <summary>
		/// Closes the export and restores them to idle state.
		/// </summary>
		private void Restore_()
		{
			// Unhooks the job before disposing it, so the disposed job's progress no longer
			// reaches this proxy; with no job, for example after Stop_, it goes straight to
			// resetting.
			if (m_exportJob != null)
			{
				m_exportJob.UpdateProgressChanged -= OnUpdateProgressChanged_;
				m_exportJob.Dispose();
				m_exportJob = null;
			}

			m_timer.Stop();
			m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.ExportSnapshotItemRestored);
			TimeRemaining = TimeSpan.Zero;
			Percentage = 0;
			Status = ExportJobState.Idle;
		}

		/// <summary>
		/// Resumes a paused export.
		/// </summary>
		private void Resume_()
		{
			// Runs only after a pause has been recorded. m_pauseTime minus m_startTime is the
			// active time before the pause, so moving the start back from now by that amount drops
			// the paused span. Example: start at 0 s, pause at 60 s, resume at 300 s; the start
			// becomes 240 s, so at 330 s the elapsed time reads 90 s.
			if (m_pauseTime != DateTime.MinValue)
			{
				TimeSpan pausedLength = m_pauseTime.Subtract(m_startTime);
				m_startTime = DateTime.Now.Subtract(pausedLength);
			}

			m_exportJob.Resume();
			// Restarting the timer resumes estimates, and Status returns to InProgress without
			// waiting for a progress report.
			m_timer.Start();
			Status = ExportJobState.InProgress;
		}

		/// <summary>
		/// Stops the export.
		/// </summary>
		private void Stop_()
		{
			// Stops the job first, then unhooks it so that later reports from it are not handled.
			// The state resets to Idle so that a new start is accepted.
			m_exportJob.Stop();
			m_exportJob.UpdateProgressChanged -= OnUpdateProgressChanged_;
			m_exportJob = null;

			m_timer.Stop();
			TimeRemaining = TimeSpan.Zero;
			Percentage = 0;
			Status = ExportJobState.Idle;
		}

		public void Dispose()
		{
			// Stops and unhooks the timer before disposing it, then releases the job and the
			// references taken in the constructor.
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Elapsed -= OnTimerElapsed_;
				m_timer.Dispose();
			}

			ClearExportJob_();
			DisplayAdjustmentProperties = null;
			m_guiManager = null;
			m_alertManager = null;
			m_exportAlertFactory = null;
		}

		public void Start(IExportJob job,
			Rect roi,
			IDisplayAdjustmentProxy imageProperties,
			double aspectRatio)
		{
			// A start is ignored unless the state is Idle or Complete. Paused, Error and
			// NotComplete also block it until Stop_ or Restore_ returns the state to Idle.
			if (IsActive_())
			{
				return;
			}

			// Marks a file export, so progress reports leave the time-remaining timer running.
			IsFileExport = true;

			ClearExportJob_();
			Start_(job, roi, imageProperties, aspectRatio);
		}

		public void StartDisc(IExportJob job,
			Rect roi,
			IDisplayAdjustmentProxy imageProperties,
			double aspectRatio)
		{
			if (IsActive_())
			{
				return;
			}

			// Disc exports are not file exports, so the first progress report stops the timer and
			// unhooks its handler, and TimeRemaining stays zero for them.
			IsFileExport = false;

			ClearExportJob_();
			Start_(job, roi, imageProperties, aspectRatio);
		}

		public void StartLiveSnapshot(IExportJob job,
			Rect roi,
			IDisplayAdjustmentProxy imageProperties,
			double aspectRatio)
		{
			if (IsActive_())
			{
				return;
			}

			IsFileExport = true;

			// Unlike Start and StartDisc, this does not clear the previous job before Start_
			// replaces it.
			Start_(job, roi, imageProperties, aspectRatio);
		}

		public event SysStringHandler PercentChanged;

		public event VoidHandler StatusChanged;

		/// <summary>
		/// Shared by Start, StartDisc and Dispose: it unhooks, disposes and forgets the current
		/// job, and does nothing when no job is attached.
		/// </summary>
		private void ClearExportJob_()
		{
			if (m_exportJob == null)
			{
				return;
			}

			m_exportJob.UpdateProgressChanged -= OnUpdateProgressChanged_;
			m_exportJob.Dispose();
			m_exportJob = null;
		}

		private bool IsActive_()
		{
			if (m_status == ExportJobState.Idle ||
				m_status == ExportJobState.Complete)
			{
				return false;
			}

			return true;
		}

		private void OnTimerElapsed_(object sender,
			ElapsedEventArgs elapsedEventArgs)
		{
			// The timer restarts only at the end of the else branch, so when no progress has been
			// reported yet, the estimate is zero and the timer stays stopped.
			m_timer.Stop();
			m_timer.Interval = k_millisecondsPerSecond * k_timeSpanSeconds;

			if (m_percentage <= 0)
			{
				TimeRemaining = TimeSpan.Zero;
			}
			else
			{
				TimeSpan ts = elapsedEventArgs.SignalTime.Subtract(m_startTime);
				// 1 / (percentage / 100) × elapsed seconds projects the total run time: at 25 %
				// after 60 s it gives 4 × 60 = 240 s. The result is rounded to an int and passed
				// with the five-second span to the calculator, which Start_ resets for each job.
				double percent = 1.0 / Convert.ToDouble(m_percentage / 100.0) * ts.TotalSeconds;

				TimeSpan estimatedTimeLeft = m_timeCalculator.Calculate(ts, Convert.ToInt32(percent), k_timeSpanSeconds);
				TimeRemaining = estimatedTimeLeft;

				m_timer.Start();
			}
		}

		private void OnUpdateProgressChanged_(ExportProgress progress)
		{
			// Must be ordered cause these properties are bound to UI elements
			Percentage = Convert.ToInt32(progress.Percent * 100);
			Frames = Convert.ToInt32(progress.Count);

			// Written is shifted right 10 bits (bytes to whole kilobytes, dropping the remainder)
			// and then divided by 1024 to give megabytes: 5,242,880 bytes becomes 5,120 KB, then
			// 5.0 MB.
			double data = (progress.Written >> 10) / k_kbPerMb;
			Data = data;

			// Skipped at zero progress so that no infinite estimate appears; otherwise the written
			// megabytes divided by the completed fraction project the total size, for example 5 MB
			// at 0.25 gives 20 MB.
			if (progress.Percent > 0)
			{
				double estimate = data / progress.Percent;
				Estimate = estimate;
			}

			// While paused, the paused message is kept, and the reported status is neither mapped
			// nor allowed to reset the inactivity timer.
			if (m_status == ExportJobState.Paused)
			{
				StatusMessage = Localization.GetString("ExportPausedMsg");
			}
			else
			{
				m_guiManager.ResetInactivityTimer();

				// Maps the job's status onto a display state and message. InsufficientSpace shows
				// as Paused, and Complete, DisplayInfoUpdate and DiscInfoUpdate all count as
				// Complete.
				switch (progress.Status)
				{
					case ExportStatus.InProgress:
						StatusMessage = Localization.GetString("ExportStatusInProgressText");
						Status = ExportJobState.InProgress;
						break;

					case ExportStatus.InsufficientSpace:
						StatusMessage = Localization.GetString("ExportInterruptedAwaitingDiscMsg");
						Status = ExportJobState.Paused;
						break;

					case ExportStatus.InitializingDiscWriter:
					case ExportStatus.InitializingEncoder:
						StatusMessage = Localization.GetString("ExportProgressInitializingDiscWriter");
						Status = ExportJobState.InProgress;
						break;

					case ExportStatus.Burning:
						StatusMessage = Localization.GetString("ExportProgressBurning");
						Status = ExportJobState.Burning;
						break;

					case ExportStatus.FinalizingDisc:
						StatusMessage = Localization.GetString("ExportProgressFinalizingDisc");
						Status = ExportJobState.Finalizing;
						break;

					case ExportStatus.VerifyingDisc:
						StatusMessage = Localization.GetString("ExportProgressVerifyingDisc");
						Status = ExportJobState.Verifying;
						break;

					case ExportStatus.Ready:
						StatusMessage = string.Empty;
						Status = ExportJobState.InProgress;
						break;

					case ExportStatus.Complete:
					case ExportStatus.DisplayInfoUpdate:
					case ExportStatus.DiscInfoUpdate:
						StatusMessage = Localization.GetString("ExportSuccessMsg");
						Status = ExportJobState.Complete;
						break;

					case ExportStatus.NoFrames:
						StatusMessage = Localization.GetString("ExportNoFrameMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.ShuttingDown:
						StatusMessage = Localization.GetString("ExportInterruptedMsg");
						Status = ExportJobState.NotComplete;
						break;

					case ExportStatus.WriteError:
						StatusMessage = Localization.GetString("ExportDiscBurnError");
						Status = ExportJobState.NotComplete;
						break;

					case ExportStatus.ConnectionError:
						StatusMessage = Localization.GetString("ExportConnectionErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.WriteErrorFile:
						StatusMessage = Localization.GetString("ExportWriteErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.SpaceError:
						StatusMessage = Localization.GetString("ExportSpaceErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.EncoderError:
						StatusMessage = Localization.GetString("ExportEncoderErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.ServerStop:
						StatusMessage = Localization.GetString("ExportServerErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.PrintError:
						StatusMessage = Localization.GetString("ExportPrintErrorMsg");
						Status = ExportJobState.Error;
						break;

					case ExportStatus.AuthorizationError:
						StatusMessage = Localization.GetString("ExportAuthorizationErrorMsg");
						Status = ExportJobState.Error;
						break;

					// Statuses not listed above change only the message and leave Status as it
					// was.
					default:
						StatusMessage = Localization.GetString("ExportProgressDone");
						break;
				}

				// Reads m_status after the mapping above. Terminal states stop the estimate, and
				// Complete forces 100 % even if the last report was lower.
				switch (m_status)
				{
					case ExportJobState.NotComplete:
					case ExportJobState.Error:
						m_timer.Stop();
						TimeRemaining = TimeSpan.Zero;
						break;

					case ExportJobState.Complete:
						m_timer.Stop();
						TimeRemaining = TimeSpan.Zero;
						Percentage = k_completePercentage;
						break;
				}
			}

			// Disc exports, an insufficient-space pause and completion all stop the timer and
			// unhook OnTimerElapsed_, so no further estimates run until Start_ hooks it again.
			if (!IsFileExport ||
				progress.Status == ExportStatus.InsufficientSpace ||
				m_status == ExportJobState.Complete)
			{
				m_timer.Stop();
				m_timer.Elapsed -= OnTimerElapsed_;
				TimeRemaining = TimeSpan.Zero;
			}
		}

		private void Start_(IExportJob job,
			Rect roi,
			IDisplayAdjustmentProxy imageProperties,
			double aspectRatio)
		{
			m_exportJob = job;
			// Subscribes before the job starts, so reports raised while the job starts are
			// handled.
			m_exportJob.UpdateProgressChanged += OnUpdateProgressChanged_;

			JobId = job.Uuid;
			Roi = roi;
			DisplayAdjustmentProperties = imageProperties;
			AspectRatio = aspectRatio;

			// The calculator, start time and timer are reset before the job starts, so the first
			// estimate measures elapsed time from this point.
			m_timeCalculator.Reset();
			m_startTime = DateTime.Now;
			m_timer.Elapsed += OnTimerElapsed_;
			m_timer.Start();
			m_exportJob.Start();

			// JobId is an auto-property with no change notification of its own, so its change is
			// raised here explicitly.
			RaisePropertyChanged_(() => JobId);

			// Status is set last; from here IsActive_ rejects further starts until the state
			// returns to Idle or Complete.
			Status = ExportJobState.InProgress;
		}
	}
}
