/*
 * Adds starring to result thumbnails. The star state starts from whether the appearance was the
 * search's source result, is shown on the timeline marker as a star glyph, and is toggled through
 * an awaitable command. Unstarring the only starred result needs the facade's permission and the
 * user's confirmation, and toggling it off resets the whole search instead of unstarring one item.
 * A face image can also be saved to a face watch list through a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Commands;
using GuiClr.Res;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Search.Thumbnails
{
    public abstract class StarringResultItem : SearchResultItem, IStarringResultItem
    {
        public StarringResultItem(ISearchResultAppearance searchResultAppearance, ISearchFacade searchFacade,
            ISearchImageRequestor imageRequestor, IDialogService dialogService, ImageSource cachedImage = null)
            : base(searchResultAppearance, searchFacade, imageRequestor, cachedImage)
        {
            m_resultAppearance = searchResultAppearance ?? throw new ArgumentException("SearchResultAppearance");
            m_dialogService = dialogService ?? throw new ArgumentException("DialogService");
            m_objectId = searchResultAppearance.ObjectId;
            m_roi = searchResultAppearance.ObjectRoi;
            m_isStarred = searchResultAppearance.IsSourceResult;
            // Replaces the base timestamp with the object time of the appearance.
            m_timestamp = searchResultAppearance.ObjectTime;

            m_toggleStarResult = new AwaitableDelegateCommand(ToggleStarResult_);

            TimelineMarker.Image = IsStarred ? ResourceLoader.GetBitmap("GlyphIconsStarSelection") : null;
        }

        /// <summary>
        /// Hides the base SearchResult with the appearance-typed result; the two are stored apart,
        /// so setting one does not update the other.
        /// </summary>
        public ISearchResultAppearance SearchResult
        {
            get => m_resultAppearance;
            set => m_resultAppearance = value;
        }

        public DateTime Timestamp => m_timestamp;

        public virtual bool IsStarred
        {
            get => m_isStarred;
            set
            {
                // When this is the only starred result, any set first needs the facade to allow
                // unstarring and then the user to confirm; if either refuses, the value stays as
                // it was with no notification.
                if (IsLastStarred)
                {
                    if (!m_searchFacade.CanUnstarLastResult())
                    {
                        return;
                    }
                    else
                    {
                        if (!ShowModifyDescriptionDialog_())
                        {
                            return;
                        }
                    }
                }

                SetValue_(ref m_isStarred, value, () => IsStarred);
                if (TimelineMarker != null)
                {
                    TimelineMarker.Image = IsStarred ? ResourceLoader.GetBitmap("GlyphIconsStarSelection") : null;
                }
                // IsLastStarred depends on this flag and on the facade's count, so it is raised
                // after every accepted set.
                RaisePropertyChanged_(() => IsLastStarred);
            }
        }

        public IRoiGeometry Roi => m_roi;

        /// <summary>
        /// True only when this item is starred and the facade reports that a single result is
        /// starred.
        /// </summary>
        public bool IsLastStarred => IsStarred && m_searchFacade.SingleResultStarred();

        public uint ObjectId => m_objectId;

        public bool HasFace => m_resultAppearance?.ContainsFace == true;

        public IAsyncCommand ToggleStarResult => m_toggleStarResult;

        public Command SaveFaceWatchlistSnapshot => new Command(SaveFaceSnapshot_);

        private bool ShowModifyDescriptionDialog_()
        {
            return m_searchFacade.UserConfirmedAction();
        }

        protected virtual Task ToggleStarResult_()
        {
            // Captured before flipping, because once unstarred IsLastStarred is false and the
            // reset path could no longer be detected.
            var wasLastStarred = IsLastStarred;
            // Goes through the setter, so its guard may refuse and leave IsStarred unchanged.
            IsStarred = !IsStarred;
            GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ChangeSearchResultSelection,
                new Dictionary<string, string>
                {
                    {DataTrackingTags.IsStarred.ToString(), IsStarred.ToString()},
                    {DataTrackingTags.IsLastStarred.ToString(), IsLastStarred.ToString()}
                }, DataTrackingCategories.Search
            );

            // Example: the only starred item is toggled. If the user declines, IsStarred stays
            // true and nothing reruns; if the user confirms, it becomes false and the search is
            // reset.
            if (wasLastStarred)
            {
                if (IsStarred)
                {
                    // We did not unstar anything. The last star is still there. Let's not rerun the searches
                    return Task.CompletedTask;
                }
                else
                {
                    return m_searchFacade.ResetSearch();
                }
            }
            else
            {
                // Otherwise the facade is told this item's new state.
                return IsStarred ? m_searchFacade.StarResultItem(this) : m_searchFacade.UnstarResultItem(this);
            }
        }

        protected virtual void SaveFaceSnapshot_()
        {
            // The dialog options are built for the device's cluster from the current face image,
            // which may be null.
            var avm = GuiManager.Instance.CreateIdentityWatchListOptions(FaceImage, DeviceId.ToClusterGid);

            // Only a confirmed dialog adds the face and records the event; the tracked flag says
            // whether LongDescription has any content.
            if (m_dialogService.ShowModal(avm))
            {
                GuiManager.Instance.FaceWatchListManager.AddFaceWatchListItem(DeviceId.ToClusterGid, avm.Face,
                    avm.TargetWatchList);
                GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.AddFaceToFaceWatchList,
                    new Dictionary<string, string>
                    {
                        {DataTrackingTags.DescriptionsEntered.ToString(), avm.Face.LongDescription.Any().ToString()}
                    }, DataTrackingCategories.Faces
                );
            }
        }

        private bool m_isStarred;
        private readonly IAsyncCommand m_toggleStarResult;
        private readonly IRoiGeometry m_roi;
        private readonly uint m_objectId;
        private readonly IDialogService m_dialogService;
        private ISearchResultAppearance m_resultAppearance;
    }
}
