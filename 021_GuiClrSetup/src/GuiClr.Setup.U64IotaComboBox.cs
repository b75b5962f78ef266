/*
 * Numeric combo box for IotaU64 settings, with UInt64 values as options.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class U64IotaComboBox : NumericIotaComboBox<IotaU64, UInt64>
    {
    }
}
