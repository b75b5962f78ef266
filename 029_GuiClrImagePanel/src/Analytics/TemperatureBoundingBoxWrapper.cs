/*
 * Styles a temperature box and its icon by the box's temperature state: Low, Normal and High each
 * select a box style and an icon. The icon shows the temperature with one decimal place in Celsius
 * or Fahrenheit, depending on whether the current region is metric. A localized unit follows the
 * number.
 */
using System.Globalization;
using System.Runtime;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Geometry;
using Localization = EagleClr.Localization;

namespace GuiClr.ImagePanel.Analytics
{
    public class TemperatureBoundingBoxWrapper : BoundingBoxWrapperWithIcon<TemperatureBoundingBoxRenderInfo>
    {
        private static readonly string k_lowTemperatureBoundingBoxStyleKey = "LowTemperatureBoundingBox";
        private static readonly string k_normalTemperatureBoundingBoxStyleKey = "NormalTemperatureBoundingBox";
        private static readonly string k_highTemperatureBoundingBoxStyleKey = "HighTemperatureBoundingBox";
        
        public TemperatureBoundingBoxWrapper(BoundingBoxOverlayView overlayView) : base(overlayView)
        {
        }

        protected override void UpdateBoundingBox_()
        {
            base.UpdateBoundingBox_();
            
            BoundingBox.Box = RenderInfo.Box;
            
            // A state outside the three cases leaves the box style as it was before.
            switch (RenderInfo.DerivedBoxInfo.TemperatureState)
            {
                case TemperatureState.Low:
                    BoundingBox.Style = m_overlayView.FindResource(k_lowTemperatureBoundingBoxStyleKey) as Style;
                    break;
                case TemperatureState.Normal:
                    BoundingBox.Style = m_overlayView.FindResource(k_normalTemperatureBoundingBoxStyleKey) as Style;
                    break;
                case TemperatureState.High:
                    BoundingBox.Style = m_overlayView.FindResource(k_highTemperatureBoundingBoxStyleKey) as Style;
                    break;
            }
            
            // A new icon is created on each update and then placed with GetIconBox_.
            if (RenderInfo.ShowIcon)
            {
                Icon = this.GetIcon_();
                Icon.Box = GetIconBox_();
            }
            else
            {
                Icon = null;
            }
        }
        
        protected override BoundingBoxIcon GetIcon_()
        {
            BoundingBoxTemperatureIcon icon = null;
            
            switch (RenderInfo.DerivedBoxInfo.TemperatureState)
            {
                case TemperatureState.Low:
                    icon = new BoundingBoxLowTemperatureIcon();
                    break;
                case TemperatureState.Normal:
                    icon = new BoundingBoxNormalTemperatureIcon();
                    break;
                case TemperatureState.High:
                    icon = new BoundingBoxHighTemperatureIcon();
                    break;
            }

            // The unit follows the current region's IsMetric flag; for example, 36.64 °C shows as
            // 36.6 followed by the metric unit text.
            if (RegionInfo.CurrentRegion.IsMetric)
            {
                // A null Temperature formats as empty, which leaves only the space and the unit.
                icon.TemperatureText =
                    $"{this.RenderInfo.DerivedBoxInfo.Temperature?.Celsius:F1} {Localization.GetString("AnalyticsActivityTypeTemperatureUnitMetric")}";
            }
            else
            {
                icon.TemperatureText =
                    $"{this.RenderInfo.DerivedBoxInfo.Temperature?.Fahrenheit:F1} {Localization.GetString("AnalyticsActivityTypeTemperatureUnitImperial")}";
            }

            return icon;
        }
    }
}
