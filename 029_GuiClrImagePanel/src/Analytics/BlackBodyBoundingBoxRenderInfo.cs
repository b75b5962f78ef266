/*
 * Builds the render info for a black-body detection box. The box's Celsius temperature is labelled
 * in °C when the current region is metric and in °F otherwise. The 0.# format drops a zero
 * decimal, so 36.0 shows as "Black Body 36°C".
 */
using GuiClr.App;
using GuiClr.Utils;
using System.Windows;
using System.Globalization;

namespace GuiClr.ImagePanel.Analytics
{
    public class BlackBodyBoundingBoxRenderInfo : BoundingBoxRenderInfo<BlackBodyBoundingBoxInfo>
    {
        public BlackBodyBoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, BlackBodyBoundingBoxInfo boxInfo, Rect transformedBox) : base(boundingBoxOverlay, boxInfo, transformedBox) {
            var temperature = Temperature.FromCelsius(DerivedBoxInfo.Temperature);
            string textToDisplay = "";
            if (RegionInfo.CurrentRegion.IsMetric) {
                textToDisplay = string.Format("Black Body {0:0.#}°C", temperature.Celsius);
            }
            else {
                textToDisplay = string.Format("Black Body {0:0.#}°F", temperature.Fahrenheit);
            }
            // The label is only set while the debug overlay is on; otherwise it is null.
            Text = m_overlay.IsDebugOverlayEnabled ? textToDisplay : null;
        }
    }
}
