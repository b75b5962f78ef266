/*
 * Hosts the connection window: a painted tool strip, a discovered-device list, a connected-device
 * list, a device info panel and a close button, which DoLayout_ arranges whenever the size
 * changes. While a device operation runs, EnableControls_(false) disables those panels and
 * overlays a centred wait spinner whose text and cancel button depend on m_currentOp;
 * EnableControls_(true) removes and disposes the spinner. A cancel from the spinner, or closing
 * the form during an addMulti, passes m_currentOpId to the member-selection
 * CancelDeviceManagerRequest. Drag handlers give feedback between the two lists, and disposal
 * unhooks callbacks, frees controls and then releases the two native handles in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;
using Button = System.Windows.Forms.Button;

namespace GuiClr.Client.ConnectionMgmt
{
   public partial class ConnectionForm : SingletonMainWindowChildForm<ConnectionForm>
   {
      /// <summary>
      /// Client-system handle. Cancel requests go through its member selection, which also owns the
      /// NewServerList and DeviceManagerResult events that Destruct_ unhooks. It is the last thing
      /// released in Dispose.
      /// </summary>
      private readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;

      #region private forward declarations

      /// <summary>
      /// Kind of operation in progress. Each value other than none picks its own spinner text. Only
      /// addMulti gets a cancel button on the spinner and is cancelled when the form closes.
      /// </summary>
      enum OperationType_t { none, connect, disconnect, add, addMulti, change }

      #endregion private forward declarations

      #region Member Variable Declarations

      /// <summary>
      /// Handle that NativeImpl reads its raw pointer from. Dispose releases it after the base form
      /// has been disposed.
      /// </summary>
      readonly NativeHandles.NativeImplHandle2 m_pNativeImpl;

      Panel m_pToolStripPanel;
      WindowlessButton m_pFindDeviceButton;
      WindowlessButton m_pFocusNvrButton;
      DiscoveredDeviceList m_pDiscoveredList;
      ConnectedDeviceList m_pConnectedList;
      DeviceInfoPanel m_pDeviceInfoPanel;
      Button m_pCloseButton;
      /// <summary>
      /// Non-null only while controls are disabled. EnableControls_ creates it at most once per
      /// disabled period, and DoLayout_ re-centres it whenever it exists.
      /// </summary>
      WaitSpinner m_pWaitSpinner;
      Brush m_pToolStripBrush;

      bool m_bOperationActive;
      bool m_bLastOpFirstTry;
      /// <summary>
      /// Request id that both OnCancelOperation_ and OnFormClosing hand to
      /// CancelDeviceManagerRequest.
      /// </summary>
      uint m_currentOpId;
      OperationType_t m_currentOp;

      #endregion Member Variable Declarations

      #region Destructor(s)

      /// <summary>
      /// The finalizer also runs Destruct_, so the callbacks are unhooked and the buttons disposed
      /// on that path as well.
      /// </summary>
      ~ConnectionForm()
      {
         Destruct_();
      }

      #endregion

      #region Event handler member functions

      /// <summary>
      /// Re-runs DoLayout_ on every size change, so the lists keep their share of the client
      /// height.
      /// </summary>
      protected override void OnSizeChanged(EventArgs e)
      {
         base.OnSizeChanged(e);

         DoLayout_();
      }

      /// <summary>
      /// The base handler runs first. Afterwards, only when m_currentOp is addMulti, the request
      /// identified by m_currentOpId is cancelled. Other operation types are left running.
      /// </summary>
      protected override void OnFormClosing(FormClosingEventArgs e)
      {
         base.OnFormClosing(e);

         if(m_currentOp == OperationType_t.addMulti)
         {
            // Make sure any operation in progress is canceled before closing
            // the form.
            m_pClientSystemVC.op_MemberSelection().CancelDeviceManagerRequest(m_currentOpId);
         }
      }

      #endregion

      #region Cleanup operations

      /// <summary>
      /// Unhooks both member-selection callbacks and disposes the two windowless buttons. Each
      /// field is nulled before its Dispose call, so a repeated call finds null and skips that
      /// button.
      /// </summary>
      unsafe private void Destruct_()
      {
         // Remove VC callbacks
         m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
         m_pClientSystemVC.op_MemberSelection().DeviceManagerResult -= OnDeviceManagerResult_;

         // Destroy disposable controls
         IDisposable pDisposable = null;

         pDisposable = m_pFindDeviceButton;
         m_pFindDeviceButton = null;
         if(pDisposable != null) pDisposable.Dispose();

         pDisposable = m_pFocusNvrButton;
         m_pFocusNvrButton = null;
         if(pDisposable != null) pDisposable.Dispose();
      }

      #endregion Cleanup operations

      #region Protected member functions

      void DoLayout_()
      {
         Size szClient = ClientSize;

         // Compute the heights of the main controls. 

         int nCloseMargin = (m_pCloseButton.Height + GuiClr.Layout.s_formBuffer) + GuiClr.Layout.s_controlBufferLarge;
         int nToolStripMargin = (nCloseMargin + GuiClr.Layout.s_controlBuffer);
         int nDiscoveredListMargin = (nToolStripMargin + GuiClr.Layout.s_controlBuffer);
         // nConnectedListMargin is the vertical space not given to the two lists. It is the close
         // button height plus the form buffer, the large control buffer, three normal control
         // buffers, Module1.wmx and Module1.wlh.
         int nConnectedListMargin = (nDiscoveredListMargin + GuiClr.Layout.s_controlBuffer + Module1.wmx + Module1.wlh);

         // Discovered list height will be 39% but with a minimum height.
         double dAllowedSpace = szClient.Height - nConnectedListMargin;

         // Example: a 600-pixel client height with a 100-pixel margin leaves 500, so the
         // discovered list gets (int)(500 * 0.39) = 195. With a 50-pixel height the space is -50,
         // giving -19, which Math.Max raises to 10.
         int nDiscoveredListHeight = Math.Max((int)(dAllowedSpace * 0.39), 10);
         // The connected list scales the same allowed space by Module1.wmu and has the same floor
         // of 10.
         int nConnectedListHeight = Math.Max((int)(dAllowedSpace * Module1.wmu), 10);


         // Setup the tool strip
         Rectangle rcToolStrip = new Rectangle(0, 0, szClient.Width, Module1.wlh);
         // The tool strip spans the full client width at the top and is Module1.wlh high. The
         // lists below are inset 10 pixels on each side, hence the width minus 20.
         m_pToolStripPanel.Bounds = rcToolStrip;

         // Discovered list will fill the area below the tool strip and above the connected
         // list
         Rectangle rcDiscoveredList = new Rectangle(10, GuiClr.Layout.Below(m_pToolStripPanel), szClient.Width - 20, nDiscoveredListHeight);
         m_pDiscoveredList.Bounds = rcDiscoveredList;

         Rectangle rcConnectedList = new Rectangle(10, GuiClr.Layout.Below(m_pDiscoveredList), szClient.Width - 20, nConnectedListHeight);
         // Positioned from the discovered list's new bounds, so the discovered list must be placed
         // first. The info panel and close button then chain below this list in turn.
         m_pConnectedList.Bounds = rcConnectedList;

         // The device info panel will span the width of the lists
         // but we'll adjust its height to fit only what's necessary.
         GuiClr.Layout.Stretch(m_pDeviceInfoPanel, szClient.Width - 20, Module1.wmx);

         // Lay out the device info panel below the connected list.
         GuiClr.Layout.PositionBelow(m_pDeviceInfoPanel, m_pConnectedList);

         // The spinner exists only while an operation runs. It is re-centred here so it stays in
         // the middle after a resize.
         if(m_pWaitSpinner != null)
         {
            // Center the wait spinner.
            Size szClientSize = ClientSize;
            Size szSpinnerSize = ClientSize;

            GuiClr.Layout.Position(m_pWaitSpinner, (szSpinnerSize.Width - m_pWaitSpinner.Width) / 2,
               (szClientSize.Height - m_pWaitSpinner.Height) / 2);
         }

         // Lay out the close button
         GuiClr.Layout.Position(m_pCloseButton, m_pDeviceInfoPanel.Right - m_pCloseButton.Width, GuiClr.Layout.BelowLarge(m_pDeviceInfoPanel));
      }
      #endregion Protected member functions

      #region Private member functions

      #region Event handler member functions

      void OnFindDevicesButtonClick_()
      {
         RunFindDeviceForm_(false);
      }

      void OnCloseButtonClick_(object sender, EventArgs e)
      {
         Close();
      }

      /// <summary>
      /// Disabling creates the spinner only if none exists, so repeated calls with false keep a
      /// single spinner. Enabling removes the spinner from Controls, nulls the field so DoLayout_
      /// stops positioning it, and then disposes it. In both cases the tool strip, both lists and
      /// the info panel receive the same Enabled value; a null Cursor restores the default cursor.
      /// </summary>
      void EnableControls_(bool bEnable)
      {
         // Set the cursor before we show/hide the wait spinner so that the new cursor appears
         // in the appropriate locations
         Cursor = bEnable ? null : Cursors.AppStarting;

         if(!bEnable)
         {
            // Disable controls
            if(m_pWaitSpinner == null)
            {
               // Only addMulti offers a cancel button. Its spinner also uses the Module1.wnr
               // height instead of Module1.wlb.
               bool bHasCancel = m_currentOp == OperationType_t.addMulti;

               m_pWaitSpinner = new WaitSpinner(bHasCancel);
               // Each operation maps to its own localized string. none falls through to default
               // and gets empty text.
               switch(m_currentOp)
               {
                  case OperationType_t.connect:
                     m_pWaitSpinner.Text = NativeHandles.Localization.GetString("ConnectionFormConnecting");
                     break;
                  case OperationType_t.disconnect:
                     m_pWaitSpinner.Text = NativeHandles.Localization.GetString("ConnectionFormDisconnecting");
                     break;
                  case OperationType_t.add:
                     m_pWaitSpinner.Text = NativeHandles.Localization.GetString("ConnectionFormAdding");
                     break;
                  case OperationType_t.addMulti:
                     m_pWaitSpinner.Text = NativeHandles.Localization.GetString("ConnectionFormAddingMany");
                     break;
                  case OperationType_t.change:
                     m_pWaitSpinner.Text = NativeHandles.Localization.GetString("ConnectionFormChanging");
                     break;
                  default:
                     m_pWaitSpinner.Text = "";
                     break;
               }
               // Cancel is routed to OnCancelOperation_, which cancels the request identified by
               // m_currentOpId.
               m_pWaitSpinner.Cancel += OnCancelOperation_;
               int nSpinnerHeight = bHasCancel ? Module1.wnr : Module1.wlb;
               GuiClr.Layout.Stretch(m_pWaitSpinner, Module1.wlk, nSpinnerHeight);

               // Center the wait spinner.
               Size szClientSize = base.ClientSize;
               Size szSpinnerSize = base.ClientSize;

               GuiClr.Layout.Position(m_pWaitSpinner, (szSpinnerSize.Width - m_pWaitSpinner.Width) / 2,
                  (szClientSize.Height - m_pWaitSpinner.Height) / 2);

               // Added to the form itself and brought to the front, so it draws over the disabled
               // panels.
               base.Controls.Add(m_pWaitSpinner);
               m_pWaitSpinner.BringToFront();
            }
         }
         else
         {
            // Enable controls
            if(m_pWaitSpinner != null)
            {
               // Removed from Controls before disposal, so the form never holds a disposed child.
               WaitSpinner pToRemove = m_pWaitSpinner;

               base.Controls.Remove(pToRemove);
               IDisposable pDisposable = pToRemove;
               m_pWaitSpinner = null;
               if(pDisposable != null) pDisposable.Dispose();
            }
         }
         m_pToolStripPanel.Enabled = bEnable;
         m_pDiscoveredList.Enabled = bEnable;
         m_pConnectedList.Enabled = bEnable;
         m_pDeviceInfoPanel.Enabled = bEnable;
      }

      /// <summary>
      /// The screen point is converted to client coordinates so it can be compared with the
      /// connected list's Bounds. Over that list, its HandleDeviceDrag decides the return value.
      /// Elsewhere, its drag feedback is cancelled and false is returned.
      /// </summary>
      bool OnDiscoveredItemDragged_(ListItem pItem, Point screenPoint)
      {
         Point ptClient = PointToClient(screenPoint);
         Rectangle rcConnectedDevices = m_pConnectedList.Bounds;

         // Handle drag if in proximity of list
         if(rcConnectedDevices.Contains(ptClient))
         {
            return m_pConnectedList.HandleDeviceDrag(screenPoint);
         }
         else
         {
            m_pConnectedList.HandleDeviceDragCancel();
         }

         return false;
      }

      void OnDiscoveredItemDragCancelled_()
      {
         m_pConnectedList.HandleDeviceDragCancel();
      }

      /// <summary>
      /// Mirrors the discovered-drag handler. While the point lies inside the discovered list's
      /// bounds, it highlights that list and returns true. Otherwise it clears the highlight and
      /// returns false.
      /// </summary>
      bool OnConnectedItemDragged_(ListItem pItem, Point screenPoint)
      {
         Point ptClient = PointToClient(screenPoint);
         Rectangle rcDiscoveredDevices = m_pDiscoveredList.Bounds;

         // Hilight the discovered list if in proximity
         if(rcDiscoveredDevices.Contains(ptClient))
         {
            m_pDiscoveredList.HilightList = true;
            return true;
         }
         else
         {
            m_pDiscoveredList.HilightList = false;
         }

         return false;
      }

      void OnConnectedItemDragCancelled_()
      {
         // De-hilight the discovered list if needed.
         m_pDiscoveredList.HilightList = false;
      }

      /// <summary>
      /// Fills the whole panel with m_pToolStripBrush on every paint.
      /// </summary>
      void OnToolStripPaint_(object sender, PaintEventArgs e)
      {
         e.Graphics.FillRectangle(m_pToolStripBrush, 0, 0, m_pToolStripPanel.Width, m_pToolStripPanel.Height);
      }

      #pragma warning disable 0169
      /// <summary>
      /// Comparison for ordering NvrToolStripItem objects by Text. String.Compare is
      /// culture-sensitive and orders a null Text before any string.
      /// </summary>
      int SortFocusNvrItems_(NvrToolStripItem pFirst, NvrToolStripItem pSecond)
      {
         return String.Compare(pFirst.Text, pSecond.Text);
      }
      #pragma warning restore 0169

      /// <summary>
      /// Cancels whichever request m_currentOpId names. This handler is attached to the spinner's
      /// Cancel event.
      /// </summary>
      void OnCancelOperation_()
      {
         m_pClientSystemVC.op_MemberSelection().CancelDeviceManagerRequest(m_currentOpId);
      }

      #endregion Event handler member functions

      #endregion Private member functions

      #region Properties

      /// <summary>
      /// Reads the raw pointer out of m_pNativeImpl on each access instead of caching it.
      /// </summary>
      unsafe ConnectionFormNativeImpl* NativeImpl
      {
         get { return m_pNativeImpl.GetRef(); }
      }
  
      #endregion Properties

      #region Member Function Overrides

      /// <summary>
      /// Nested try/finally blocks let each step run even if an earlier one throws: Destruct_, then
      /// base.Dispose, then the native implementation, then the client-system handle. The two
      /// native handles are released only when disposing is true, not from the finalizer.
      /// </summary>
      protected override void Dispose(bool b)
      {
         try
         {
            if(b)
            {
               Destruct_();
            }
            else
            {
               // Intentionally blank, Form already has a destructor
            }
         }
         finally
         {
            try
            {
               base.Dispose(b);
            }
            finally
            {
               if(b)
               {
                  try
                  {
                     // Must Dispose m_pNativeImpl before m_pClientSystemVC
                     m_pNativeImpl.Dispose();
                  }
                  finally
                  {
                     m_pClientSystemVC.Dispose();
                  }
               }
            }
         }
      }
      #endregion // Member Function Overrides
   }
}
