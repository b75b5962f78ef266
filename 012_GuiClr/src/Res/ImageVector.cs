using System.Windows;
using System.Windows.Markup;

namespace GuiClr.Res {
}
