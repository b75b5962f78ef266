using System;

namespace GuiClr.App {
  /// <summary>
  /// A flags enum, so values can be combined. No zero value is defined.
  /// </summary>
  [Flags]
  public enum PanelAlertType {
    Alarm       = 0x01,
    RuleTrigger = 0x02,
  }
}
