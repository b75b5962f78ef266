using System.Windows.Markup;

using GuiClr.Conv;

namespace GuiClr.Markup {
}
