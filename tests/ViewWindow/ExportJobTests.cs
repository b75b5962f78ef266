using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.ViewWindow.Export.Factories;
using Tests.Search;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// The export job an export item starts (018 ExportJobFactory): it reports its progress, counts
    /// and bytes written as it goes, then completes with its file at the export's file name; with
    /// only cameras the catalog lists with no recorded video it ends with no frames and no file.
    /// </summary>
    public class ExportJobTests
    {
        [Fact]
        public void An_export_is_written_with_progress_then_complete()
        {
            var start = new DateTime(2026, 12, 14, 5, 0, 0);
            var cameras = new ObservableCollection<DeviceGid> {
                (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a21").ToByteArray(), Type = GidType.Device },
                (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a22").ToByteArray(), Type = GidType.Device } };
            var clip = new Fake<IExportClip>(new Dictionary<string, Func<object[], object>> {
                ["get_Devices"] = _ => cameras, ["get_TimeRange"] = _ => new TimeRange(start, start.AddMinutes(10)) }).Instance;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ave");
            var exportParams = new ExportParams { Type = ExportType.Avx, StartTime = start, EndTime = start.AddMinutes(10), Filename = file };
            var progress = new List<ExportProgress>();
            var done = new ManualResetEvent(false);

            using (var job = new ExportJobFactory().Create(exportParams, new[] { clip }))
            {
                job.UpdateProgressChanged += p => { progress.Add(p); if (p.Status == ExportStatus.Complete) done.Set(); };
                // Started with no context, the job reports on its own thread in order (xunit's context
                // would run each report on a pool thread of its own).
                var runner = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try { job.Start(); }
                finally { SynchronizationContext.SetSynchronizationContext(runner); }
                Assert.True(done.WaitOne(5000));
            }

            Assert.Equal(new[] { ExportStatus.InitializingEncoder, ExportStatus.InProgress, ExportStatus.InProgress, ExportStatus.Complete }, progress.ConvertAll(p => p.Status).ToArray());
            Assert.Equal(new[] { 0.5, 1.0 }, new[] { progress[1].Percent, progress[2].Percent });
            Assert.Equal(new uint[] { 600, 1200 }, new[] { progress[1].Count, progress[2].Count });
            Assert.True(progress[1].Written < progress[2].Written);
            Assert.Equal((ulong)new FileInfo(file).Length, progress[3].Written);
            Assert.Contains("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a22", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void A_clip_whose_start_is_moved_to_its_end_keeps_a_duration()
        {
            var start = new DateTime(2026, 12, 14, 5, 0, 0);
            var camera = (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a24").ToByteArray(), Type = GidType.Device };
            var catalog = new Fake<ISystemCatalog>(new Dictionary<string, Func<object[], object>>()).Instance;
            var clip = new GuiClr.App.Clips.Clip(new List<DeviceGid> { camera }, new TimeRange(start, start.AddMinutes(10)), catalog);

            clip.StartTime = start.AddMinutes(10);

            Assert.Equal(start.AddMinutes(10), clip.StartTime);
            Assert.True(clip.EndTime > clip.StartTime);
        }

        /// <summary>The program's manager with its catalog and an empty login answered.</summary>
        private sealed class CatalogClient : GuiManagerBase
        {
            private readonly ISystemCatalog m_catalog;

            public CatalogClient(ISystemCatalog catalog) : base((AppCaps_t)0)
            {
                m_catalog = catalog;
            }

            public override ClientType TypeOfClient => ClientType.Client;
            public override ISystemCatalog SystemCatalog => m_catalog;
            public override ILoginManager LoginManager => new Fake<ILoginManager>(new Dictionary<string, Func<object[], object>> { ["GetLoginSessionInfo"] = _ => null }).Instance;
            protected override IInputManager CreateInputManager_() => null;
            protected override void LoadThemeManager_() { }
        }

        [Fact]
        public void An_export_of_a_camera_with_no_recordings_ends_with_no_frames()
        {
            var start = new DateTime(2026, 12, 14, 5, 0, 0);
            var dock = new ObservableCollection<DeviceGid> {
                (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a23").ToByteArray(), Type = GidType.Device } };
            var clip = new Fake<IExportClip>(new Dictionary<string, Func<object[], object>> {
                ["get_Devices"] = _ => dock, ["get_TimeRange"] = _ => new TimeRange(start, start.AddMinutes(10)) }).Instance;
            var camera = new Fake<IEntityInfoCamera>(new Dictionary<string, Func<object[], object>> { ["get_Name"] = _ => "Loading Dock", ["get_HasRecordedData"] = _ => false }).Instance;
            var catalog = new Fake<ISystemCatalog>(new Dictionary<string, Func<object[], object>> { ["GetEntity"] = _ => camera, ["GetRoot"] = _ => null }).Instance;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ave");
            var done = new ManualResetEvent(false);

            using (new CatalogClient(catalog))
            using (var job = new ExportJobFactory().Create(new ExportParams { Type = ExportType.Avx, StartTime = start, EndTime = start.AddMinutes(10), Filename = file }, new[] { clip }))
            {
                job.UpdateProgressChanged += p => { if (p.Status == ExportStatus.NoFrames) done.Set(); };
                job.Start();
                Assert.True(done.WaitOne(5000));
            }

            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Overlay_choices_made_without_preview_options_take_the_saved_values()
        {
            var registry = new Fake<GuiClr.App.Helpers.IRegistryHelper>(new Dictionary<string, Func<object[], object>> {
                ["GetRegistryValue"] = a => a[0].ToString() != "ExportOverlayName" }).Instance;
            var overlays = new GuiClr.ViewWindow.Export.FormatOptions.ExportOverlays(null, new Fake<IGuiManagerBase>(new Dictionary<string, Func<object[], object>>()).Instance, registry);

            Assert.Equal(new[] { true, false, true }, new[] { overlays.IsShowOverlayTimeChecked, overlays.IsShowOverlayNameChecked, overlays.IsShowOverlayLocationChecked });
        }
    }
}
