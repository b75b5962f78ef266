/*
 * Abstract base for the panel area of a ViewWindow that hosts child panels. It declares the
 * contract subclasses must fulfil: focus mode, full screen, native view layouts, stream mode,
 * placing reference objects into panels and swapping panels. It keeps the owning window given at
 * construction and re-declares the drag events, raised through protected helpers. Disposal
 * forwards to TabControlTarget.
 */
using CmnClient;
using CmnClient.Models;
using GuiClr.App;
using GuiClr.Base.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.App
{
    public abstract class ViewPanel : TabControlTarget
    {
        /// <summary>
        /// The parent is stored once and cannot change afterwards.
        /// </summary>
        public ViewPanel(ViewWindow pParent)
        {
            m_pParent = pParent;
        }

        public event VoidHandler FocusedPanelChanged;

        #region Delegate Event Raising Methods
        protected void raise_FocusedPanelChanged()
        {
            // Copies the handler to a local so an unsubscribe between the check and the call is
            // harmless.
            var FocusedPanelChanged_ = FocusedPanelChanged;
            if (FocusedPanelChanged_ != null)
            {
                FocusedPanelChanged_();
            }
        }
        #endregion

        public abstract bool FocusMode { get; }
        public abstract void EnterFocusMode(ChildPanel pPanel);
        public abstract void LeaveFocusMode();
        public abstract ChildPanel FocusedPanel { get; }
        public abstract void LeaveFullScreen();

        /// <summary>
        /// Layouts are exchanged as native pointers, so implementations and callers must agree on
        /// who keeps the ViewLayout alive.
        /// </summary>
        public abstract unsafe ViewLayout* GetLayout();
        public abstract unsafe void SetLayout(ViewLayout* layout);
        /// <summary>
        /// Takes the minimum number of image panels the layout must provide.
        /// </summary>
        public abstract void SetLayoutToMinimum(int minImagePanels);

        /// <summary>
        /// ViewMode can be set, while CombinedViewMode is read-only.
        /// </summary>
        public abstract StreamMode_t ViewMode { get; set; }
        public abstract StreamMode_t CombinedViewMode { get; }

        public abstract unsafe void SetToView(Eagle.Uuid* viewId);

        /// <summary>
        /// AddChildren takes one reference object, AddPanels a list; both apply the same
        /// AddPanelOptions.
        /// </summary>
        public abstract void AddChildren(ClientRefObject pRefObj, AddPanelOptions pOptions);
        public abstract void AddPanels(List<ClientRefObject> pObjects, AddPanelOptions pOptions);
        public abstract bool AddToFreeChildPanel(ChildPanel pPanel);
        public abstract int GetNumFreeVisiblePanels();

        public abstract List<ChildPanel> ChildPanels { get; }
        public abstract List<ChildPanel> VisibleChildPanels { get; }

        /// <summary>
        /// SwapChildPanel takes the panel being replaced and the panel replacing it.
        /// </summary>
        public abstract ChildPanel HighestPriorityViewPanel { get; }
        public abstract void SwapChildPanel(ChildPanel pOldPanel, ChildPanel pNewPanel);

        public abstract void RecalcStreamMode();

        /// <summary>
        /// Returns the constructor's parent unless a subclass overrides it.
        /// </summary>
        public virtual ViewWindow ParentView { get { return m_pParent; } }
        private readonly ViewWindow m_pParent;

        /// <summary>
        /// Uses new to hide the base event of the same name, so handlers attached through a
        /// TabControlTarget reference go to the base event, not this one.
        /// </summary>
        new public event DragEventHandler UnhandledDragEnter;

        #region Delegate Event Raising Methods
        protected void raise_UnhandledDragEnter(object value0, DragEventArgs value1)
        {
            var UnhandledDragEnter_ = UnhandledDragEnter;
            if (UnhandledDragEnter_ != null)
            {
                UnhandledDragEnter_(value0, value1);
            }
        }
        #endregion

        /// <summary>
        /// Hides the base event in the same way as UnhandledDragEnter; subscribers must use a
        /// ViewPanel-typed reference.
        /// </summary>
        new public event DragEventHandler UnhandledDragDrop;

        #region Delegate Event Raising Methods
        protected void raise_UnhandledDragDrop(object value0, DragEventArgs value1)
        {
            var UnhandledDragDrop_ = UnhandledDragDrop;
            if (UnhandledDragDrop_ != null)
            {
                UnhandledDragDrop_(value0, value1);
            }
        }
        #endregion

        #region Dispose Support
        /// <summary>
        /// base.Dispose runs in finally with the same flag on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // free managed
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // free unmanaged
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
