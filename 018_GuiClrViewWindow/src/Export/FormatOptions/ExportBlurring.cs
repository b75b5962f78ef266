/*
 * Controls blurring of tracked objects in exported video and mirrors it in the preview. Blurring
 * is available only when there are blurred results. It takes effect only when the user has checked
 * it. Changing the results, the check state or the clip all run one update. That update either
 * pushes the matching object IDs and shows the blurring overlay, or clears the IDs and hides the
 * overlay. Object IDs for export come from the clip's devices matched against the blurred results
 * through BlurringHelper.
 */
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.Search.Thumbnails;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GuiClr.ViewWindow.Export.Helpers;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class ExportBlurring
        : FormatOptionsBase
    {
        public ExportBlurring(
            IPreviewOptions previewOptions,
            IGuiManagerBase guiManager = null,
            IRegistryHelper registryHelper = null)
            : base(previewOptions, guiManager, registryHelper)
        {
            // Starts empty, so IsAvailable is false until results are assigned.
            m_blurredResults = new List<IStarringResultItem>();
        }

        public List<IStarringResultItem> BlurredResults
        {
            get { return m_blurredResults; }
            set
            {
                SetValue_(ref m_blurredResults, value, () => BlurredResults);
                // Availability depends on the results, so its change notice is raised here too.
                RaisePropertyChanged_(() => IsAvailable);
                var clip = PreviewOptions.GetReferenceClip();
                UpdateBlurringOverlay_(clip);
            }
        }

        /// <summary>
        /// IDs from all clips are appended in clip order, and AddRange keeps any duplicates between
        /// clips.
        /// </summary>
        public List<uint> BlurringObjectIDs(IEnumerable<IExportClip> clips)
        {
            var ids = new List<uint>();
            foreach (var clip in clips)
            {
                ids.AddRange(BlurringObjectIDs(clip));
            }
            return ids;
        }

        public List<uint> BlurringObjectIDs(IExportClip clip)
        {
            // A null clip gives an empty list rather than calling the helper.
            return clip != null
                ? BlurringHelper.GetObjectIds(clip.Devices, BlurredResults)
                : new List<uint>();
        }

        public bool IsAvailable
        {
            // A null list or an empty list both mean no blurring.
            get { return BlurredResults != null && BlurredResults.Any(); }
        }

        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                SetValue_(ref m_isChecked, value, () => IsChecked);
                var clip = PreviewOptions.GetReferenceClip();
                UpdateBlurringOverlay_(clip);
            }
        }

        public override void OnClipChanged(IExportClip clip)
        {
            base.OnClipChanged(clip);
            UpdateBlurringOverlay_(clip);
        }

        /// <summary>
        /// Resets the IDs as well as hiding the overlay, so stale IDs do not carry over.
        /// </summary>
        private void ClearBlurringFromPreview_()
        {
            PreviewOptions.BlurringObjectIDs = new List<uint>();
            PreviewOptions.ToggleOverlay(ImageOverlayTypes.BlurringObjects, false);
        }
        private void UpdateBlurringOverlay_(IExportClip clip)
        {
            // No blurring available or selected to use.
            if (!IsAvailable)
            {
                ClearBlurringFromPreview_();
                return;
            }
            if (!IsChecked)
            {
                ClearBlurringFromPreview_();
                return;
            }

            // The IDs are set before the overlay is turned on, so the overlay appears with the
            // current objects.
            PreviewOptions.BlurringObjectIDs = BlurringObjectIDs(clip);
            PreviewOptions.ToggleOverlay(ImageOverlayTypes.BlurringObjects, true);
        }

        private List<IStarringResultItem> m_blurredResults;
        private bool m_isChecked;
    }
}
