/*
 * Supplies NumericUpDown with a UI automation peer that only inherits framework-element behavior.
 */
using System.Windows.Automation.Peers;

namespace GuiClr.Controls {
  public class NumericUpDownAutomationPeer : FrameworkElementAutomationPeer {
    public NumericUpDownAutomationPeer(NumericUpDown owner) : base(owner) {
    }
  }
}
