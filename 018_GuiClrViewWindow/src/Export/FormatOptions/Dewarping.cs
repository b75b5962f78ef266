/*
 * Reports whether dewarping can be offered for the export and keeps the preview options' flag in
 * step. Availability is recomputed on each read from the reference clip's selected device. The
 * value is pushed to the preview at construction and again whenever the devices change, together
 * with a change notice.
 */
using System.Linq.Expressions;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using EagleCs;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class Dewarping 
        : FormatOptionsBase, IDewarping
    {
        public Dewarping(
            IPreviewOptions previewOptions, 
            IGuiManagerBase guiManager = null, 
            IRegistryHelper registryHelper = null)
            : base(previewOptions, guiManager, registryHelper)
        {
            PreviewOptions.IsDewarpingAvailable = IsAvailable;
        }

        public bool IsAvailable
        {
            get { return IsFisheyeEnabled_(); }
        }

        protected override void OnDevicesChanged_()
        {
            base.OnDevicesChanged_();
            if (PreviewOptions != null)
            {
                // The null check guards the push only. IsAvailable is still read for the change
                // notice.
                PreviewOptions.IsDewarpingAvailable = IsAvailable;
            }
            RaisePropertyChanged_(() => IsAvailable);
        }

        private bool IsFisheyeEnabled_()
        {
            var referenceClip = PreviewOptions.GetReferenceClip();
            // No reference clip, or one without a selected device, means no dewarping.
            if (referenceClip?.SelectedDevice == null)
            {
                return false;
            }
            var cameraInfo = m_guiManager.SystemCatalog.GetEntity(referenceClip.SelectedDevice) as EntityInfoCamera;
            // The catalog entity must be a camera whose lens type supports export; any other
            // entity type gives false.
            return cameraInfo != null && DeviceTypesOps.LensSupportsExport(cameraInfo.LensType);
        }
    }
}
