using GuiClr.App;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.SystemTree
{
    // Wrapper for the ClusterSystemTreeView with a single cluster as root.  State drives which clusters are to be displayed as children
    public class FilteredClusterSystemTree : SystemTree
    {
        public override SystemViewType ViewType { get { return SystemViewType.Logical; } } // filtered clusters is a layout view independent of canonical or dome group visitor pattern views
        protected override void UpdateSystemTree_(SystemViewType viewType)
        {
            // View state is cleared before each rebuild; ClustersToShow is then set again from the
            // bound property.
            ClearViewState_();

            switch (viewType)
            {
                case SystemViewType.Logical:
                    {
                        m_viewState.ViewType = viewType;
                        m_currentView = new FilteredClustersSystemView(m_viewState);
                        ToggleSelectionEvents_();
                    }
                    break;
                // Only the Logical view is supported; other types leave no new view.
                default:
                    break;
            }
        }

        // update internal state with bound properties
        protected override void UpdateProperties_()
        {
            base.UpdateProperties_();
            m_viewState.ClustersToShow = ClustersToShow;
        }

        // State bound properties
        public IEnumerable<ClusterGid> ClustersToShow
        {
            get { return (IEnumerable<ClusterGid>)GetValue(ClustersToShowProperty); }
            set { SetValue(ClustersToShowProperty, value); }
        }
        /// <summary>
        /// Pushes new values straight into the view state so they do not wait for
        /// UpdateProperties_.
        /// </summary>
        static void OnClustersToShowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            (obj as FilteredClusterSystemTree).m_viewState.ClustersToShow = (IEnumerable<ClusterGid>)e.NewValue;
        }
        public static readonly DependencyProperty ClustersToShowProperty = DependencyProperty.Register("ClustersToShow", typeof(IEnumerable<ClusterGid>), typeof(FilteredClusterSystemTree), new FrameworkPropertyMetadata(null, OnClustersToShowChanged_));
    }
}
