/*
 * Lays out a panel with the event list on the left and, on the right, a group box holding an event
 * type tree, a query button, a spinner and a result label; an event info label and action buttons
 * sit below the box. Every resize reruns DoLayout_, which positions the group box first because
 * the rest is measured from it. A native implementation object reached through m_pNativeImpl
 * receives the server set with SetServer. Disposal unsubscribes from the event view before
 * releasing the native wrapper and the view reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.Forms
{
  internal partial class EventPanel
    : global::System.Windows.Forms.Panel
  {
    private readonly global::NativeHandles.EventVcRef m_pEventVC;
    private EventList m_pList;
    private global::System.Windows.Forms.GroupBox m_pTypeGroupBox;
    private EventTypeTree m_pTypes;
    private Button m_pQueryButton;
    private SpinnerLabel m_pSpinner;
    private global::System.Windows.Forms.Label m_pResultLabel;
    private Label m_pEventInfo;
    private Base.Helpers.DateTimeFormatter m_pDateTimeFormatter;
    /// <summary>
    /// Stacked in list order under the info label; hidden buttons take no space.
    /// </summary>
    private readonly List<Button> m_actionButtons;
    private Button m_pSaveButton;
    private readonly global::NativeHandles.NativePanelWrapper m_pNativeImpl;

    private void Destructor_()
    {
      Destruct_();
    }

    private void Finalizer_()
    {
      Destruct_();
    }

    /// <summary>
    /// Passes the pointer on to the native implementation; nothing is checked here.
    /// </summary>
    public unsafe void SetServer(Eagle.Uuid* serverUuid)
    {
      global::Module1.aldc(NativeImpl, serverUuid);
    }

    protected override void OnSizeChanged(global::System.EventArgs e)
    {
      base.OnSizeChanged(e);
      DoLayout_();
    }

    private void Destruct_()
    {
      m_pEventVC.op_MemberSelection().SelectedEventChanged -= new UInt32Handler(OnSelectedEventChanged_);
      m_pEventVC.op_MemberSelection().QueryingChanged -= new BoolHandler(OnQueryingChanged_);
      var dateTimeFormatter = m_pDateTimeFormatter;
      if (dateTimeFormatter != null)
        ((global::System.IDisposable)dateTimeFormatter).Dispose();
      m_pDateTimeFormatter = null;
    }

    private void DoLayout_()
    {
      // The group box hugs the right edge and is hue wide and 60% of the client height, e.g. 300
      // for a height of 500.
      GuiClr.Layout.Position(m_pTypeGroupBox, ClientSize.Width - global::Module1.hue, 0);
      GuiClr.Layout.Stretch(m_pTypeGroupBox, global::Module1.hue, (int)(ClientSize.Height * 60.0 / 100.0));
      GuiClr.Layout.Position(m_pTypes, m_pTypeGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, m_pTypeGroupBox.Top + GuiClr.Layout.s_groupBoxBufferTopSmall);
      var innerBottom = m_pTypeGroupBox.Bottom - GuiClr.Layout.s_groupBoxBufferBottomSmall;
      var pTypeGroupBox = m_pTypeGroupBox;
      var innerRight = pTypeGroupBox.Right - GuiClr.Layout.s_groupBoxBufferSideSmall;
      // The query button sits in the bottom-right corner inside the group box padding. The
      // spinner, result label and tree are sized against it, so it is placed before them.
      GuiClr.Layout.Position(m_pQueryButton, innerRight - m_pQueryButton.Width, innerBottom - m_pQueryButton.Height);
      // Spinner and result label get the same spot and width, running from the padding up to a
      // buffer before the button.
      GuiClr.Layout.Position(m_pSpinner, pTypeGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, m_pQueryButton.Top);
      var spinnerWidth = m_pQueryButton.Left - m_pSpinner.Left;
      GuiClr.Layout.Stretch(m_pSpinner, spinnerWidth - GuiClr.Layout.s_controlBuffer, m_pQueryButton.Height);
      GuiClr.Layout.Position(m_pResultLabel, pTypeGroupBox.Left + GuiClr.Layout.s_groupBoxBufferSideSmall, m_pQueryButton.Top);
      var resultLabelWidth = m_pQueryButton.Left - m_pResultLabel.Left;
      GuiClr.Layout.Stretch(m_pResultLabel, resultLabelWidth - GuiClr.Layout.s_controlBuffer, m_pQueryButton.Height);
      // The tree runs down to a buffer above the button and fills the box width minus padding on
      // both sides.
      var typesHeight = m_pQueryButton.Top - m_pTypes.Top;
      GuiClr.Layout.Stretch(m_pTypes, m_pTypeGroupBox.Width - GuiClr.Layout.s_groupBoxBufferSideSmall * 2, typesHeight - GuiClr.Layout.s_controlBuffer);
      GuiClr.Layout.Position(m_pEventInfo, m_pTypes.Left, GuiClr.Layout.BelowLarge(m_pTypeGroupBox));
      m_pEventInfo.ResizeToWidth(m_pTypes.Width);
      // Buttons start under the info label, or under the group box when the label is hidden.
      var buttonTop = GuiClr.Layout.BelowLarge(m_pEventInfo);
      if (!m_pEventInfo.Visible)
        buttonTop = GuiClr.Layout.BelowLarge(m_pTypeGroupBox);
      foreach (var current in m_actionButtons)
      {
        if (current.Visible)
        {
          // Each visible button is indented into the group box by half the gap between hue and
          // huq, e.g. 200 and 160 give 20.
          GuiClr.Layout.Position(current, m_pTypeGroupBox.Left + (global::Module1.hue - global::Module1.huq) / 2, buttonTop);
          buttonTop = GuiClr.Layout.Below(current);
        }
      }
      GuiClr.Layout.Position(m_pList, 0, 0);
      // The list fills the full height and the width up to a large buffer before the group box.
      GuiClr.Layout.Stretch(m_pList, m_pTypeGroupBox.Left - GuiClr.Layout.s_controlBufferLarge, ClientSize.Height);
    }

    /// <summary>
    /// Raw pointer owned by m_pNativeImpl; it is not to be used after Dispose releases the wrapper.
    /// </summary>
    private unsafe EventPanelNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }

    /// <summary>
    /// Destructor_ runs first so the handlers come off while the view reference still holds, and
    /// the view reference is released last. The false path runs Destruct_ and the base only.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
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
            try
            {
              m_pNativeImpl.Dispose();
            }
            finally
            {
              m_pEventVC.Dispose();
            }
          }
        }
      }
      else
      {
        try
        {
          Finalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
