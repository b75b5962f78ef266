using System.Collections.Concurrent;
using System.Threading;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.ViewWindow.Export.Factories;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// An export item's job, made by the export's job factory, writes to the file its params name
    /// and reports the engine's progress once started: the encoder starting, then the outcome
    /// (here the engine stand-in has no video, so no frames).
    /// </summary>
    public class ExportJobTests
    {
        [Fact]
        public void A_started_job_reports_the_engines_progress_to_its_end()
        {
            var reports = new BlockingCollection<ExportStatus>();
            // xunit's context runs each post on any free thread, which would reorder the reports.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                using (IExportJob job = new ExportJobFactory().Create(new ExportParams { Filename = "clip.ave" }, new IExportClip[0]))
                {
                    job.UpdateProgressChanged += progress => reports.Add(progress.Status);
                    job.Start();

                    Assert.Equal("clip.ave", job.FileName);
                    Assert.True(reports.TryTake(out ExportStatus first, 5000));
                    Assert.Equal(ExportStatus.InitializingEncoder, first);
                    Assert.True(reports.TryTake(out ExportStatus last, 5000));
                    Assert.Equal(ExportStatus.NoFrames, last);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
