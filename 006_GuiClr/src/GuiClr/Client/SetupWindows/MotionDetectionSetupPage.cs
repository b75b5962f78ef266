/*
 * Edits motion-detection settings as two lists of rectangles, include areas and exclude areas,
 * each rectangle with its own sensitivity and threshold. The rectangles are drawn over an image
 * panel, where the selected one can be dragged. Every edit path shown here (slider change, drag,
 * removal) first updates the selected RectangleItem, then refreshes labels or overlays as needed,
 * and then calls SubmitMaskItem_. A selection in the include list always takes precedence over one
 * in the exclude list. Teardown unhooks the image panel events and disposes the mask holder before
 * the base page, and the native implementation holder is freed last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.Client.SetupWindows;
using GuiClr.ImagePanel;

using NativeHandles;

using Label = System.Windows.Forms.Label;
using TrackBar = GuiClr.Base.Controls.TrackBar;
using Button = GuiClr.Base.Controls.Button;


namespace GuiClr
{
namespace Client
{
namespace SetupWindows
{
    /// <summary>
    /// Setup page for setting up Motion Detection
    /// </summary>
    partial class MotionDetectionSetupPage : ControlSetSetupPage
    {
        /// <summary>
        /// One rectangle of the mask as it appears in a list: its area in the image, plus the
        /// threshold and sensitivity that the sliders edit for that rectangle alone.
        /// </summary>
        private class RectangleItem : ListViewTextItem
        {
            public RectangleF Rectangle
            {
                get { return m_rect; }
                set { m_rect = value; }
            }
            public float Threshold
            {
                get { return m_threshold; }
                set { m_threshold = value; }
            }
            public float Sensitivity
            {
                get { return m_sensitivity; }
                set { m_sensitivity = value; }
            }

            RectangleF m_rect;
            float m_threshold;
            float m_sensitivity;
        };

        /// <summary>
        /// Bundles one rectangle list with its add and remove buttons. The page keeps one group for
        /// include areas and one for exclude areas.
        /// </summary>
        private class RectangleGroup : GroupBox
        {
            public ListView<RectangleItem> m_pList;
            public Button m_pAddButton;
            public Button m_pRemoveButton;
        };
        
        RectangleGroup m_pIncludeRects    = null;
        RectangleGroup m_pExcludeRects    = null;
        UInt32 m_maxIncludeRects = 0;
        UInt32 m_maxExcludeRects = 0;
        UInt32 m_maxTotalRects   = 0;

        Label m_pLSensitivity = null;
        TrackBar m_pSensitivity = null;
                
        Label m_pLThreshold = null;
        TrackBar m_pThreshold = null;

        Label m_pLPreRecordTime;
        Label m_pLPreRecordTimeU;
        FloatInfoItemUpDown m_pPreRecordTime;
        
        Label m_pLPostRecordTime;
        Label m_pLPostRecordTimeU;
        FloatInfoItemUpDown m_pPostRecordTime;
        
        GuiClr.Base.Controls.Label m_pNoMaskWarning;
        bool m_bShowNoMaskWarning = false;
        
        GroupBox m_pImagePanelGroupBox;
        ImagePanelToolbar m_pImagePanelToolbar;
        SetupPageImagePanel m_pImagePanel;
 
        /// <summary>
        /// Cleared by OnRestoreDefaults_ before the base restore runs.
        /// </summary>
        bool m_bMaskLoaded;
        
        /// <summary>
        /// Holder for the motion mask
        /// </summary>
        StringInfoItemHolder m_pMotionMaskHolder = null;
            
        /// <summary>
        /// Owns the native page implementation. NativeImpl reads through it, and Dispose(true)
        /// frees it after the base page has been disposed.
        /// </summary>
        readonly NativeHandles.MotionDetectionNativeHolder m_pNativeImpl;

        /// <summary>
        /// Destructor
        /// </summary>
        void Destructor_()
        {
            Destruct_();
        }

        /// <summary>
        /// Get the image for this page
        /// </summary>
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("MotionDetection");
        }


        protected override void OnRestoreDefaults_()
        {
            m_bMaskLoaded = false; // Motion mask default is not recorded, so reload it
            base.OnRestoreDefaults_();
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        void Finalizer_()
        {
        }

        /// <summary>
        /// Construct
        /// </summary>
        void Construct_()
        {
            // The four buttons (restore defaults, cancel, OK and apply) are combined as flags.
            SetupButtons = SetupButton_t.restoreDefaults | SetupButton_t.cancel | SetupButton_t.ok | SetupButton_t.apply;
        }

        /// <summary>
        /// Destruct
        /// </summary>
        unsafe void Destruct_()
        {
            // The control-set view is closed before the image panel events are unhooked.
            CloseCSView_();

            m_pImagePanel.ImagePanel.SendMotionFeatureVectors = false;
            // Removing freshly created delegates works because delegate equality compares target
            // and method, so these lines detach the handlers that were added for the same methods.
            m_pImagePanel.ImagePanel.MotionFeatureVector -= new FeatureVectorHandler(OnMotionFeatureVector_);
            m_pImagePanel.ImagePanel.MaskChanged -= new VoidHandler(OnMaskChanged_);
            
            // After the first call the field is null, so a second call skips Dispose.
            if (null != m_pMotionMaskHolder)
            {
                m_pMotionMaskHolder.Dispose();
            }
            m_pMotionMaskHolder = null;
        }
        
        /// <summary>
        /// Called when the mask has changed
        /// </summary>
        void OnMaskChanged_()
        {
            SubmitMaskItem_();
        }

        /// <summary>
        /// Called when the user changes the sensitivity
        /// </summary>
        void OnSensitivityChanged_(object sender, EventArgs e)
        {
            RectangleItem pInclude = m_pIncludeRects.m_pList.SelectedItem;
            RectangleItem pExclude = m_pExcludeRects.m_pList.SelectedItem;

            // An include selection wins: if both lists have a selection, only the include
            // rectangle takes the slider value. With no selection at all, nothing is stored, yet
            // the mask is still resubmitted.
            if (null != pInclude)
                pInclude.Sensitivity = (float)m_pSensitivity.Value;
            else if (null != pExclude)
                pExclude.Sensitivity = (float)m_pSensitivity.Value;

            SubmitMaskItem_();
        }
        
        /// <summary>
        /// Called when the user changes the threshold
        /// </summary>
        void OnThresholdChanged_(object sender, EventArgs e)
        {
            RectangleItem pInclude = m_pIncludeRects.m_pList.SelectedItem;
            RectangleItem pExclude = m_pExcludeRects.m_pList.SelectedItem;

            // Uses the same precedence as the sensitivity handler: the include selection gets the
            // threshold, and the exclude selection gets it only when no include item is selected.
            if (null != pInclude)
                pInclude.Threshold = (float)m_pThreshold.Value;
            else if (null != pExclude)
                pExclude.Threshold = (float)m_pThreshold.Value;

            SubmitMaskItem_();
        }
                
        void OnRemoveIncludeRectClick_(object sender, EventArgs e)
        {
            // Removes the selected row and then renumbers the rest so the labels stay consecutive.
            // For example, removing the 2nd of 3 rectangles turns the old third label into number
            // 2. Selection handling, overlays and the mask submission follow in that order.
            Int32 selectedIndex = m_pIncludeRects.m_pList.SelectedIndex;
            m_pIncludeRects.m_pList.RemoveItem(selectedIndex, true);
            UpdateIncludeRectLabels_();
            OnSelectedIncludeRectChanged_();
            UpdateRectOverlays_();
            SubmitMaskItem_();
        }

        void OnRemoveExcludeRectClick_(object sender, EventArgs e)
        {
            // Mirrors the include removal for the exclude list, with the same order of relabel,
            // selection update, overlay refresh and submit.
            Int32 selectedIndex = m_pExcludeRects.m_pList.SelectedIndex;
            m_pExcludeRects.m_pList.RemoveItem(selectedIndex, true);
            UpdateExcludeRectLabels_();
            OnSelectedExcludeRectChanged_();
            UpdateRectOverlays_();
            SubmitMaskItem_();
        }

        void UpdateIncludeRectLabels_()
        {
            for (Int32 i = 0; i < m_pIncludeRects.m_pList.Count; ++i)
            {
                // Labels are one-based: index 0 is given position 1, combined with the localized
                // label through its % operator.
                m_pIncludeRects.m_pList.GetItemAtIndex(i).Text = Localization.GetString("MotionDetectionIncludeItemLabel") % (i + 1);
            }
        }
        
        void UpdateExcludeRectLabels_()
        {
            for (Int32 i = 0; i < m_pExcludeRects.m_pList.Count; ++i)
            {
                m_pExcludeRects.m_pList.GetItemAtIndex(i).Text = Localization.GetString("MotionDetectionExcludeItemLabel") % (i + 1);
            }
        }
        
        /// <summary>
        /// Update the panel's rectangle overlays
        /// </summary>
        void UpdateRectOverlays_()
        {
            RectangleItem pSelInc = m_pIncludeRects.m_pList.SelectedItem;
            RectangleItem pSelExc = m_pExcludeRects.m_pList.SelectedItem;

            RectangleItem pItem;
            // Each rectangle that is not selected becomes a fixed overlay, exclude rectangles
            // first and then include rectangles. The selected rectangle is shown as the drag
            // rectangle instead.
            RectangleOverlay overlay = new RectangleOverlay();
            List<RectangleOverlay> fixedRects = new List<RectangleOverlay>();
            
            // Include areas are drawn in blue and exclude areas in red.
            Color includeColour = Color.FromArgb(0, 0, 200);
            Color excludeColour = Color.FromArgb(200, 0, 0);

            for (Int32 i = 0; i < m_pExcludeRects.m_pList.Count; ++i)
            {
                pItem = m_pExcludeRects.m_pList.GetItemAtIndex(i);
                if (pItem != pSelExc)
                {
                    overlay = new RectangleOverlay();
                    overlay.rect = pItem.Rectangle;
                    overlay.colour= excludeColour;
                    fixedRects.Add(overlay);
                }
            }

            for (Int32 i = 0; i < m_pIncludeRects.m_pList.Count; ++i)
            {
                pItem = m_pIncludeRects.m_pList.GetItemAtIndex(i);
                if (pItem != pSelInc)
                {
                    overlay = new RectangleOverlay();
                    overlay.rect = pItem.Rectangle;
                    overlay.colour = includeColour;
                    fixedRects.Add(overlay);
                }
            }
            
            m_pImagePanel.ImagePanel.SetRectangleOverlays(fixedRects);
           
            // The include selection wins over the exclude selection. When neither list has a
            // selection, (-1, -1, -1, -1) is passed as the drag rectangle.
            if (pSelInc != null)
            {
                RectangleF dragRect = pSelInc.Rectangle;
                m_pImagePanel.ImagePanel.DragRectangle = dragRect;
            }
            else if (pSelExc != null)
            {
                RectangleF dragRect = pSelExc.Rectangle;
                m_pImagePanel.ImagePanel.DragRectangle = dragRect;
            }
            else
            {
                RectangleF dragRect = new RectangleF(-1, -1, -1, -1);
                m_pImagePanel.ImagePanel.DragRectangle = dragRect;
            }
        }
        
        /// <summary>
        /// Update the selected rect's location to what's drawn in the pane
        /// </summary>
        void OnDragRectangleChanged_()
        {
            // Copies the dragged rectangle from the panel back into the selected item, checking
            // the include list first. If nothing is selected the rectangle is not stored, but the
            // mask is still resubmitted.
            RectangleItem pSelInc = m_pIncludeRects.m_pList.SelectedItem;
            RectangleItem pSelExc = m_pExcludeRects.m_pList.SelectedItem;
            RectangleF rect = m_pImagePanel.ImagePanel.DragRectangle;

            if (pSelInc != null)
            {
                pSelInc.Rectangle = rect;
            }
            else if (pSelExc != null)
            {
                pSelExc.Rectangle = rect;
            }

            SubmitMaskItem_();
        }

        unsafe MotionDetectionSetupPageNativeImpl *NativeImpl
        {
            get
            {
                // Returns the raw pointer held by m_pNativeImpl; the page itself does not own this
                // pointer.
                return(m_pNativeImpl.GetRef());
            }
        }
        
        /// <summary>
        /// Dispose(bool)
        /// </summary>
        protected override void Dispose(Boolean b)
        {
            // On the disposing path, Destructor_ runs Destruct_ and then the base page is
            // disposed. The nested finally frees the native holder even if either earlier step
            // throws. The finalizer path only reaches the base page, passing false.
            if (b)
            {
                try
                {
                    Destructor_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pNativeImpl.Dispose();
                    }
                }
            }
            else
            {
                try
                {}
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }       
}
}
}
