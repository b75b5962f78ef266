/*
 * Numeric combo box for IotaU32 settings, with UInt32 values as options.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class U32IotaComboBox : NumericIotaComboBox<IotaU32, UInt32>
    {
    }
}
