using System.ComponentModel;
using System.Windows.Data;

namespace GuiClr.Setup
{
    internal partial class DeviceReplacementPropsForm
    {
        /// <summary>
        /// Each click on a column of the candidate devices sorts them by that column (its binding
        /// path), the other way round from the last sort.
        /// </summary>
        private void OnCandidateReplacementDeviceSort_(object column)
        {
            m_candidateReplacementDeviceSortDirection = m_candidateReplacementDeviceSortDirection == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;

            ICollectionView view = CollectionViewSource.GetDefaultView(m_candidateReplacementDevices);
            view.SortDescriptions.Clear();
            view.SortDescriptions.Add(new SortDescription(column as string ?? "RootInfo.Name", m_candidateReplacementDeviceSortDirection));
        }
    }
}
