using System;

namespace GuiClr.App {
  /// <summary>
  /// A flags enum, so values can be combined. The combined members are the masks an armed panel
  /// manager is given: the kinds of alert it takes (an alert whose type is outside the mask is
  /// dropped).
  /// </summary>
  [Flags]
  public enum PanelAlertType {
    Alarm       = 0x01,
    RuleTrigger = 0x02,
    /// <summary>
    /// A request to show a camera live in an armed panel (the notification manager's OpenLive).
    /// </summary>
    OpenLive    = 0x04,
    /// <summary>
    /// The main window's mask: every kind colours a panel and notifies.
    /// </summary>
    ColorAndNotification = Alarm | RuleTrigger | OpenLive,
    /// <summary>
    /// A shared view session's mask: none of the default alerts, which the main window's manager
    /// already takes from the same catalog events.
    /// </summary>
    NoneDefaultAlert = 0,
  }
}
