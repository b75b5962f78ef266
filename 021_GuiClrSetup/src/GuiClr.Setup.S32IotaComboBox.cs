/*
 * Numeric combo box for IotaS32 settings, with Int32 values as options.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class S32IotaComboBox : NumericIotaComboBox<IotaS32, Int32>
    {
    }
}
