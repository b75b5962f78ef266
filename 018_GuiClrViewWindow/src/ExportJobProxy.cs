/*
 * Drives the progress view of one export job. The job's progress callbacks become percentage,
 * frame, data-size and estimated-size text plus a view status and message, while a five-second
 * timer extrapolates the time left. Start must be called to attach the timer handler, start the
 * timer and start the job. The pause, resume, stop and close commands forward to the job and keep
 * the timer and a pause-adjusted start time in step. Dispose detaches the progress handler and
 * disposes the timer. EstimatedTimeLeftCalculator smooths each raw estimate with up to four
 * earlier ones held in a five-slot ring.
 */
using System;
using System.Timers;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using Localization = EagleClr.Localization;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
  /// <summary>
  /// This is a proxy class / ViewModel for the export progress view.
  /// </summary>
  public class ExportJobProxy : ProxyBase, IDisposable
  {
    /// <summary>
    /// Only file exports keep the time-left timer running; for other exports the first progress
    /// update stops it and detaches its handler.
    /// </summary>
    private bool m_bIsFileExport = false;
    /// <summary>
    /// View status, which can differ from the job's own status, e.g. Paused is set here while a job
    /// awaits a disc.
    /// </summary>
    private ExportState m_status = ExportState.None;
    private string m_statusMessage = null;
    public string m_timeRemaining;
    private const int k_timeSpanSeconds = 5;
    private const int k_millisecondsPerSecond = 1000;
    private const double k_kbPerMb = 1024;
    private const short k_completePercentage = 100;
    private EstimatedTimeLeftCalculator m_timeCalculator = new EstimatedTimeLeftCalculator();
    /// <summary>
    /// Ticks every 5 s (5 × 1000 ms); its Elapsed handler is attached in Start, so nothing is
    /// computed before Start.
    /// </summary>
    private Timer m_timer = new Timer(k_timeSpanSeconds * k_millisecondsPerSecond);
    private int m_percentage = 0;
    private double m_aspectRatio;
    private string m_frames;
    private string m_estimate;
    private string m_data;
    private Uuid m_jobId;
    /// <summary>
    /// Moved forward after each pause so that the elapsed time used for estimates counts only
    /// running time.
    /// </summary>
    private DateTime m_startTime;
    /// <summary>
    /// Stays DateTime.MinValue until the first pause, which lets Resume_ skip the adjustment.
    /// </summary>
    private DateTime m_pauseTime;
    private Rect m_roi;
    private DisplayAdjustmentProxy m_displayAdjustmentProperties;
    private ExportJob m_exportJob;
    private Command m_pauseCommand;
    private Command m_resumeCommand;
    private Command m_stopCommand;
    private Command m_closeCommand;
    private GuiManager m_guiManager = GuiManager.Instance;

    public ExportJobProxy(bool isFileExport, ExportJob job, Rect roi,
      DisplayAdjustmentProxy imageProperties, double aspectRatio)
    {
      m_exportJob = job;
      m_jobId = job.Uuid;
      m_roi = roi;
      m_displayAdjustmentProperties = imageProperties;
      m_aspectRatio = aspectRatio;

      // Detached again in Dispose; until then the job holds a reference to this proxy.
      m_exportJob.UpdateProgressChanged += OnUpdateProgressChanged_;

      m_pauseCommand = new Command(Pause_);
      m_resumeCommand = new Command(Resume_);
      m_stopCommand = new Command(Stop_);
      m_closeCommand = new Command(Close_);

      m_bIsFileExport = isFileExport;
    }

    public void Dispose()
    {
      if (m_timer != null)
      {
        m_timer.Stop();
        m_timer.Elapsed -= OnTimerElapsed_;
        m_timer.Dispose();
      }

      if (m_exportJob != null)
      {
        m_exportJob.UpdateProgressChanged -= OnUpdateProgressChanged_;
      }
    }

    public ExportState Status
    {
      get { return m_status; }
      private set { SetValue_(ref m_status, value, () => Status); }
    }

    public string StatusMessage
    {
      get { return m_statusMessage; }
      private set { SetValue_(ref m_statusMessage, value, () => StatusMessage); }
    }

    public int Percentage
    {
      get { return m_percentage; }
      private set
      {
        // PercentChanged gets the localized percentage text on every assignment, including ones
        // that repeat the current value.
        SetValue_(ref m_percentage, value, () => Percentage);
        if (PercentChanged != null)
        {
          PercentChanged((string) (Localization.GetString("ExportProgressPercentage") % value));
        }
      }
    }

    public string Frames
    {
      get { return m_frames; }
      private set { SetValue_(ref m_frames, value, () => Frames); }
    }

    public string Data
    {
      get { return m_data; }
      private set { SetValue_(ref m_data, value, () => Data); }
    }

    public string Estimate
    {
      get { return m_estimate; }
      private set { SetValue_(ref m_estimate, value, () => Estimate); }
    }

    public string TimeRemaining
    {
      get { return m_timeRemaining; }
      private set { SetValue_(ref m_timeRemaining, value, () => TimeRemaining); }
    }

    public Rect Roi
    {
      get { return m_roi; }
    }

    public DisplayAdjustmentProxy DisplayAdjustmentProperties
    {
      get { return m_displayAdjustmentProperties; }
    }

    public double AspectRatio
    {
      get { return m_aspectRatio; }
    }

    public Uuid JobId
    {
      get { return m_jobId; }
    }

    public event SysStringHandler PercentChanged;

    public event VoidHandler OnClose;

    private void OnUpdateProgressChanged_(ExportProgress progress)
    {
      // progress.Percent is a fraction, so 0.425 gives 43 after rounding to the nearest integer.
      Percentage = Convert.ToInt32(progress.Percent * 100);
      Frames = (string) (Localization.GetString("ExportProgressFrames") % progress.Count);
      // Shifting Written right by 10 divides by 1024 and drops the remainder, and dividing by 1024
      // again gives a double, e.g. 5,767,168 gives 5632 and then 5.5.
      var dataMegabytes = (progress.Written >> 10)/k_kbPerMb;
      Data = (string) (Localization.GetString("ExportProgressData") % dataMegabytes);

      // A zero fraction would divide by zero, so Estimate keeps its previous text until progress
      // is above zero.
      if (progress.Percent > 0)
      {
        // Projects the final size from the size so far, e.g. 5.5 at a fraction of 0.25 gives 22.
        var estimatedMegabytes = dataMegabytes/progress.Percent;
        Estimate = (string) (Localization.GetString("ExportProgressDataEstimate") % estimatedMegabytes);
      }

      // We don't simply assign status to m_status because we may not always want to associate each
      // export job's status with the bound UI elements of the export manager. To avoid this,
      // we can simulate synthetic data based exactly on our current needs
      if (m_status == ExportState.Paused)
      {
        // Don't elaborate on a paused message - this will occur once the user resumes a job
        StatusMessage = (string) Localization.GetString("ExportPausedMsg");
      }
      else
      {
        // Updates that arrive while the view is paused do not reset the inactivity timer.
        m_guiManager.ResetInactivityTimer();

        switch (progress.Status)
        {
          case ExportStatus.InProgress:
            Status = ExportState.InProgress;
            StatusMessage = (string) Localization.GetString(String.Empty);
            break;

          case ExportStatus.InProgressAwaitingDisc:
            // Note: The Paused status is only updated in the UI (it doesn't exist in the
            // native code) so we need to fake this status in our view model for the view 
            // to determine how to display the "Paused" UI state (i.e. enable/disable buttons).
            Status = ExportState.Paused;
            StatusMessage = (string) Localization.GetString("ExportInterruptedAwaitingDiscMsg");
            break;

          case ExportStatus.InProgressDiscInitializingRecorder:
          case ExportStatus.InProgressDiscCalibratingPower:
            Status = ExportState.InProgress;
            StatusMessage = (string) Localization.GetString("ExportProgressInitializingDiscWriter");
            break;

          case ExportStatus.InProgressDiscWritingData:
            Status = ExportState.InProgressDiscWritingData;
            StatusMessage = (string) Localization.GetString("ExportProgressBurning");
            break;

          case ExportStatus.InProgressDiscFinalization:
            Status = ExportState.InProgressDiscFinalization;
            StatusMessage = (string) Localization.GetString("ExportProgressFinalizingDisc");
            break;

          case ExportStatus.InProgressDiscVerifying:
            Status = ExportState.InProgressDiscVerifying;
            StatusMessage = (string) Localization.GetString("ExportProgressVerifyingDisc");
            break;

          // A finished file within a disc export is still reported as in progress, with an empty
          // message.
          case ExportStatus.InProgressDiscFileComplete:
            Status = ExportState.InProgress;
            StatusMessage = String.Empty;
            break;

          case ExportStatus.Done:
          // Incomplete range and incomplete frame count are both shown as done, with the success
          // message.
          case ExportStatus.IncompleteRange:
          case ExportStatus.IncompleteFrameCount:
            Status = ExportState.Done;
            StatusMessage = (string) Localization.GetString("ExportSuccessMsg");
            break;

          case ExportStatus.NoFrames:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportNoFrameMsg");
            break;

          case ExportStatus.Interrupted:
            Status = ExportState.Warning;
            StatusMessage = (string) Localization.GetString("ExportInterruptedMsg");
            break;

          case ExportStatus.DiscBurnError:
            Status = ExportState.Warning;
            StatusMessage = (string) Localization.GetString("ExportDiscBurnError");
            break;

          case ExportStatus.ConnectionError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportConnectionErrorMsg");
            break;

          case ExportStatus.WriteError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportWriteErrorMsg");
            break;

          case ExportStatus.DiscSpaceError:
            // More specific error message for disk space issues
            StatusMessage = (string) Localization.GetString("ExportSpaceErrorMsg");
            Status = ExportState.Error;
            break;

          case ExportStatus.EncoderError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportEncoderErrorMsg");
            break;

          case ExportStatus.ServerError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportServerErrorMsg");
            break;

          case ExportStatus.PrintError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportPrintErrorMsg");
            break;

          case ExportStatus.AuthorizationError:
            Status = ExportState.Error;
            StatusMessage = (string) Localization.GetString("ExportAuthorizationErrorMsg");
            break;

          // Statuses without a case leave Status as it was and set only the done message.
          default:
            StatusMessage = (string) Localization.GetString("ExportProgressDone");
            break;
        }

        // Warning and Error stop the timer but leave its handler attached; the check below
        // detaches it only for non-file exports, an Interrupted status or Done.
        if (m_status == ExportState.Warning || m_status == ExportState.Error)
        {
          m_timer.Stop();
          TimeRemaining = String.Empty;
        }
        else if (m_status == ExportState.Done)
        {
          m_timer.Stop();
          TimeRemaining = String.Empty;
          // Sometimes the progress function in the native code is called before we reach the
          // end-of-the exporting job, so to be safe we add the following line (for the progress just to show fully done)
          Percentage = k_completePercentage;
        }
      }

      // Runs whether or not the view is paused, clearing the time left and detaching
      // OnTimerElapsed_ for any of these three conditions.
      if (!m_bIsFileExport || progress.Status == ExportStatus.Interrupted || m_status == ExportState.Done)
      {
        // We should always stop the timer when the status isn't in progress (for cases where we 
        // pause or for cases where we're done.. in which the progress json won't have any more status changes)
        m_timer.Stop();
        m_timer.Elapsed -= OnTimerElapsed_;
        TimeRemaining = String.Empty;
      }
    }

    public Command PauseCommand
    {
      get { return m_pauseCommand; }
    }

    public Command ResumeCommand
    {
      get { return m_resumeCommand; }
    }

    public Command StopCommand
    {
      get { return m_stopCommand; }
    }

    public Command CloseCommand
    {
      get { return m_closeCommand; }
    }

    public void Start()
    {
      // Reset rewinds only the calculator's ring index; its stored estimates remain.
      m_timeCalculator.Reset();
      m_startTime = DateTime.Now;

      // Attached and started before the job so the first tick, 5 s later, finds m_startTime
      // already set.
      m_timer.Elapsed += OnTimerElapsed_;
      m_timer.Start();

      m_exportJob.Start();
      Status = ExportState.InProgress;
    }

    private void Stop_()
    {
      m_exportJob.Stop();
      m_timer.Stop();
      TimeRemaining = String.Empty;
      // Stop leaves the status at None rather than Done or Error.
      Status = ExportState.None;
    }

    private void Pause_()
    {
      m_exportJob.Pause();
      m_timer.Stop();
      m_pauseTime = DateTime.Now;
      StatusMessage = (string) Localization.GetString("ExportPausedMsg");
      Status = ExportState.Paused;
    }

    private void Resume_()
    {
      // Example: started at t=0, paused at t=300 s (diff 300 s), resumed at t=900 s; the start
      // moves to t=600 s, so a tick at t=960 s sees 360 s of running time.
      if (m_pauseTime != DateTime.MinValue)
      {
        // Reset the start time to adjust for our pausing time
        TimeSpan diff = m_pauseTime.Subtract(m_startTime);
        m_startTime = DateTime.Now.Subtract(diff);
      }

      m_exportJob.Resume();
      m_timer.Start();
      Status = ExportState.InProgress;
    }

    private void Close_()
    {
      if (OnClose != null)
      {
        OnClose();
      }
    }

    #region Time Remaining Estimation
    // Extrapolates future estimates based on the elapsed time and the
    // percentage of completed progress.

    private void OnTimerElapsed_(object sender, ElapsedEventArgs elapsedEventArgs)
    {
      // Nothing can be extrapolated at zero percent, and the division below would be by zero.
      if (m_percentage <= 0)
      {
        TimeRemaining = String.Empty;
        return;
      }

      var span = elapsedEventArgs.SignalTime.Subtract(m_startTime);
      // Total duration is elapsed time divided by the fraction done, e.g. 60 s at 25% gives 240 s;
      // the calculator then subtracts the 60 s to get 180 s left.
      double total = 1/Convert.ToDouble(m_percentage/100.0)*span.TotalSeconds;

      // k_timeSpanSeconds is passed as the spacing between ticks, which the calculator adds to
      // older estimates.
      TimeSpan timeRemaining = m_timeCalculator.Calculate(span, Convert.ToInt32(total), k_timeSpanSeconds);

      // A null lookup becomes "" so the unit text below can be appended.
      var displayMessage = (string) Localization.GetString("ExportProgressTimeEstimate") ?? "";

      // At most two units are shown: hours with minutes, minutes with seconds, or seconds alone.
      // Under 2 s uses a fixed under-a-second text, and TimeSpan.Hours is the hours component, not
      // the total hours.
      if (timeRemaining.Hours > 0)
      {
        displayMessage += " " +
                          (string) (Localization.GetString("ExportProgressTimeEstimateHours") % timeRemaining.Hours %
                                    timeRemaining.Minutes);
      }
      else if (timeRemaining.Minutes > 0)
      {
        displayMessage += " " +
                          (string)
                          (Localization.GetString("ExportProgressTimeEstimateMinutes") % timeRemaining.Minutes %
                           timeRemaining.Seconds);
      }
      else if (timeRemaining.Seconds < 2)
      {
        // This is a bit of a hack, but it makes sense for UI
        displayMessage += " " + (string) Localization.GetString("ExportProgressTimeEstimateUnderSecond");
      }
      else
      {
        displayMessage += " " +
                          (string) (Localization.GetString("ExportProgressTimeEstimateSeconds") % timeRemaining.Seconds);
      }

      TimeRemaining = displayMessage;
    }
    #endregion
  }

  /// <summary>
  /// Keeps the last five remaining-time estimates in a ring and returns their adjusted average
  /// split into hours, minutes and seconds.
  /// </summary>
  public class EstimatedTimeLeftCalculator
  {
    /// <summary>
    /// Slots holding zero or less are left out of the average, and that includes slots never
    /// written.
    /// </summary>
    private double[] m_times = new double[k_averageCount];
    private int m_index = 0;

    private const int k_averageCount = 5;
    private const int k_secondsPerHour = 3600;
    private const int k_secondsPerMin = 60;

    public TimeSpan Calculate(TimeSpan timeTaken, int totalTimeSeconds, int timeBetween = 0)
    {
      double diff = totalTimeSeconds - timeTaken.TotalSeconds;

      // m_index counts calls and modulo 5 picks the slot, so the sixth call overwrites the first.
      int ndx = m_index%m_times.Length;
      m_times[ndx] = diff;

      //Pick up on the previous estimates (times) and provide an average estimate
      double total = m_times[ndx];

      int count = 1;
      int time = timeBetween;
      // The two loops walk the older slots from newest to oldest: down from ndx to 0, then down
      // from the end to just past ndx. Each positive older entry gets the spacing added one more
      // time than the entry before it (5, 10, 15…). The current entry is always counted, even when
      // zero or negative.
      for (int i = ndx - 1; i >= 0; i--)
      {
        if (m_times[i] <= 0)
          continue;

        total += m_times[i] + time;
        count++;
        time += timeBetween;
      }

      for (int i = m_times.Length - 1; i > ndx; i--)
      {
        if (m_times[i] <= 0)
          continue;

        total += m_times[i] + time;
        count++;
        time += timeBetween;
      }

      // Example with timeBetween 5 and slots [100, 90, 80, 0, 0], where 80 is the new entry at ndx
      // 2: 80 + (90+5) + (100+10) = 285 over 3 entries gives 95 s, which is 0 h, 1 min and 35 s.
      total = total/count;
      // Hours and minutes are truncated, but seconds go through Convert.ToInt32, which rounds half
      // to even, e.g. 95.6 s gives 1 min 36 s.
      var hours = Convert.ToInt32(Math.Truncate(total/k_secondsPerHour));
      var minutes = Convert.ToInt32(Math.Truncate((total%k_secondsPerHour)/k_secondsPerMin));
      var seconds = Convert.ToInt32(total%k_secondsPerMin);

      m_index++;

      return new TimeSpan(0, hours, minutes, seconds);
    }

    /// <summary>
    /// Only the index is rewound; values from earlier runs stay in m_times and join the average
    /// until they are overwritten.
    /// </summary>
    public void Reset()
    {
      m_index = 0;
    }
  }
}
