/*
 * Holds a list of digital output entities and the one currently chosen from it.
 */
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    public class DigitalOutputsSelectPanel
    {
        public IEnumerable<IEntityInfo> DigitalOutputs { get; set; }
        public IEntityInfo SelectedDigitalOutput { get; set; }
    }
}
