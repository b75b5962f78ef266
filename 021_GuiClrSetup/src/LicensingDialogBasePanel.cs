/*
 * Declares an empty ContentControl subclass that adds no members of its own.
 */
#pragma warning disable

using System.Windows;
using System.Windows.Controls;
using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Controls;
using LicensingCs;

namespace GuiClr.Setup
{
    public class LicensingDialogBasePanel : ContentControl
    {
    }
}
