using GuiClr.App;
using System.Windows;
using GuiClr.Controls;

namespace GuiClr.Forms
{
    /// <summary>
    /// Shows the available options for moving a face to another identity watch list.
    /// </summary>
    public class MoveFaceToIdentityWatchListOptions : DependencyObject, IMoveFaceToIdentityWatchListOptions, IClosable
    {
        ClusterGid m_clusterGid;

        /// <summary>
        /// watchListGids may be empty; the array is passed straight to the proxy together with a
        /// new DialogService.
        /// </summary>
        public MoveFaceToIdentityWatchListOptions(ClusterGid clusterGid, params Gid[] watchListGids)
        {
            AvailableWatchLists = new IdentityWatchListProxy(clusterGid, new DialogService(), watchListGids);
        }

        public IdentityWatchListProxy AvailableWatchLists
        {
            get
            {
                return (IdentityWatchListProxy)GetValue(AvailableWatchListsProperty);
            }
            set
            {
                SetValue(AvailableWatchListsProperty, value);
            }
        }

        /// <summary>
        /// Determine the identity watch list.
        /// </summary>
        public IdentityWatchList TargetWatchList
        {
            get
            {
                // If no list is selected or the selected list is not among WatchLists, name stays
                // null and the returned watch list carries a null name.
                string name = null;
                if (AvailableWatchLists.SelectedWatchList != null)
                {
                    AvailableWatchLists.WatchLists.TryGetValue(AvailableWatchLists.SelectedWatchList, out name);
                }
                return new IdentityWatchList(AvailableWatchLists?.SelectedWatchList, name);
            }
        }

        public event BoolHandler RequestClose;
        public void Closed()
        {
            // The proxy is disposed when the form closes, so TargetWatchList should be read before
            // Closed is called.
            AvailableWatchLists?.Dispose();
        }

        public static readonly DependencyProperty AvailableWatchListsProperty = DependencyProperty.Register("AvailableWatchLists", typeof(IdentityWatchListProxy), typeof(IdentityWatchListOptions), new UIPropertyMetadata(null));

    }
}
