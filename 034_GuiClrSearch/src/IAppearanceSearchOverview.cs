/*
 * Contract for the appearance search overview: its period bounds, result view, paging commands and
 * status. UpdateTimeRange and RefreshResults take search parameters, while CancelSearch and Reset
 * stop or reset it.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using EagleCs;
using GuiClr.App.Enums;

namespace GuiClr.Search
{
    public interface IAppearanceSearchOverview : IDisposable
    {
        DateTime PeriodStart { get; set; }
        DateTime PeriodEnd { get; set; }

        void UpdateTimeRange(AppearanceSearchParameters parameters, TimeRange timeRange);
        void RefreshResults(AppearanceSearchParameters searchParameters);
        /// <summary>
        /// Without an argument, the reason passed is NotInitialized.
        /// </summary>
        void CancelSearch(AppearanceSearchOverviewStatus reasonToCancel = AppearanceSearchOverviewStatus.NotInitialized);
        void Reset();

        ICollectionView Results { get; }
        ICommand NextCommand { get; }
        ICommand PreviousCommand { get; }

        AppearanceSearchOverviewStatus Status { get; set; }
        bool IsLongTimeRange { get; }
    }
}
