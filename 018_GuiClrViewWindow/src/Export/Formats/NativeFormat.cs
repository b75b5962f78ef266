/*
 * Exports native .ave video, with options for a password, a bundled player, the export rate and a
 * maximum file size. Unlike the image formats it accepts several clips and devices and spans all
 * of them in time. Its validity follows the password option. GetExportParams builds an Avx request
 * with raw coding from those options.
 */
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Helpers;
using GuiClr.ViewWindow.Export.FormatOptions;
using GuiClr.ViewWindow.Export.Preview;
using System.Collections.Generic;
using EagleClr;
using System.Linq;
using GuiClr.App.Export.Preview;

namespace GuiClr.ViewWindow.Export.Formats
{
    public class NativeFormat : 
        FormatBase, 
        IVideoFormat,
        IExportSavedToDisk,
        IPasswordProtectableFormat
    {
        private const string k_extension = ".ave";

        IPasswordProtection m_passwordProtection;

        public ExportPlayer ExportPlayer { get; set; }
        public ExportRate ExportRate { get; set; }
        /// <summary>
        /// Export stays invalid until the password option reports a valid password.
        /// </summary>
        public override bool IsValid => PasswordProtection.IsPasswordValid;
        public override string Name => (string)Localization.GetString("ExportTypeAVE");
        public override string OptionsDisplayName => (string)Localization.GetString("ExportAVE");
        public override ExportFormats FormatEnum => ExportFormats.Ave;
        public MaximumFileSize MaximumFileSize { get; set; }
        /// <summary>
        /// A new value takes the list slot of the first IPasswordProtection entry, so the option
        /// order is kept. During construction the list is still empty, so the setter only stores
        /// the field and the Add below inserts the option. When a slot is found, value must also be
        /// an IFormatOptions, or the cast throws.
        /// </summary>
        public IPasswordProtection PasswordProtection
        {
            get => m_passwordProtection;
            set
            {
                m_passwordProtection = value;
                var index = FormatOptions.FindIndex(formatOption => (formatOption is IPasswordProtection));
                if (index != -1) FormatOptions[index] = (IFormatOptions)value;
            }
        }

        public NativeFormat(
            IExport export, 
            IPreviewOptions previewOptions = null, 
            IGuiManagerBase guiManager = null, 
            IRegistryHelper registryHelper = null) 
                : base(export, previewOptions, guiManager, registryHelper)
        {
            PasswordProtection = new PasswordProtection(m_guiManager, m_registryHelper);
            ExportPlayer    = new ExportPlayer(m_guiManager, m_registryHelper);
            ExportRate      = new ExportRate(m_guiManager, m_registryHelper);
            MaximumFileSize = new MaximumFileSize(m_guiManager, m_registryHelper);
           
            FormatOptions.Add(PasswordProtection);
            FormatOptions.Add(ExportPlayer);
            FormatOptions.Add(ExportRate);
            FormatOptions.Add(MaximumFileSize);
            AttachToFormatOptions();

            // Turns on client-settings overlays in the shared preview options and enables the
            // multi-device preview, to go with the Multiple selection mode below.
            PreviewOptions.ShowClientSettingsOverlays = true;
            ShowMultiDevicePreview = true;

            SelectionMode = SingleObjectCheckModes.Multiple;
            Extension = k_extension;
        }

        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams()
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3
            };

            exportParams.Type = ExportType.Avx;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;
            // Spans every selected clip: clips covering 10–20 s and 15–30 s give an export from 10
            // s to 30 s.
            exportParams.StartTime = clips.Min(c => c.StartTime);
            exportParams.EndTime = clips.Max(c => c.EndTime);

            // Set to zero here, rather than taken from an image count as in the JPEG format.
            exportParams.Number = 0;
            exportParams.Rate = (ushort) ExportRate.Rate;
            exportParams.Periodic = (ushort) ExportRate.Periodic;
            exportParams.Cutoff = MaximumFileSize.Cutoff;
            exportParams.Coding = ExportCoding.AverRaw;
            exportParams.IncludeIdentityData = PasswordProtection.IsIdentityDataChecked;

            // The password is set only when protection is checked. Otherwise ExportParams keeps
            // its default.
            if (PasswordProtection.IsPasswordProtectionChecked)
                exportParams.Password = PasswordProtection.ExportPassword;

            // The player file is attached only when a player is available and the user chose to
            // include it.
            if (ExportPlayer.IsPlayerAvailableToExport && ExportPlayer.IsExportPlayerChecked)
                exportParams.AccompanyFile = ExportPlayer.PlayerFile;

            return exportParams;
        }
    }
}
