/*
 * Holds a set of camera entity infos and the one picked from them, as two plain settable
 * properties.
 */
using GuiClr.App;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Forms
{
    public class CameraEntityInfoSelectPanel
    {
        public IEnumerable<IEntityInfo> CamEntityInfos { get; set; }
        public IEntityInfo SelectedCamEntityInfo { get; set; }
    }
}
