using System.Windows;

using SysEx;

namespace GuiClr.Conv {
}
