/*
 * Numeric combo box for IotaS64 settings, with Int64 values as options.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class S64IotaComboBox : NumericIotaComboBox<IotaS64, Int64>
    {
    }
}
