/*
 * Declares private state of the appearance-search task UI manager and no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Owl;

using EagleCs;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.DragDrop;

using GuiClr.Utils;
using GuiClr.Commands;
using GuiClr.ImagePanel;

using LayoutStackPanel = GuiClr.Utils.LayoutStackPanel;

namespace GuiClr.Search
{
	public partial class AppearanceSearchTaskUxManager
	{
        #region Private Members

        private ImagePanelUxManager m_imagePanelUxManager;
        private List<SearchResultUxManager> m_queryItemContainers;
        /// <summary>
        /// A set, so each image panel item is recorded at most once.
        /// </summary>
        private HashSet<ImagePanelItem> m_uxManagedItems;
        /// <summary>
        /// Developer mode starts off.
        /// </summary>
        private bool m_bIsDevMode = false;
        
        private TimeSpan formatTime;

        #endregion
    }
}
