/*
 * Exposure is an acquisition parameter with a ulong value and a bool auto flag, where a value of 0
 * means auto and turns the flag true. Its choice list is an optional Auto entry at 0 followed by a
 * fixed ladder of localized exposure steps, clipped to the device range and bounded by the range
 * ends themselves.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Ink;

namespace GuiClr.Setup
{
 public class ExposureParameter : AcquisitionParameter<ulong, bool, IotaU64, IotaBool>
 {
  public ExposureParameter(
   DependencyObject settings,
   IotaParameterProxy valueProxy,
   IotaParameterProxy autoProxy,
   bool bAllowAuto,
   string dependancyPropertyName)
   : base(settings, valueProxy, autoProxy, bAllowAuto, dependancyPropertyName, false, true, 0)
  {
  }

  protected override void UpdateItems_(ulong minValue, ulong maxValue, bool bAllowAuto, List<EnumOption> items)
  {
   if (bAllowAuto) {
    // Auto sits at 0, so a minValue of 0 is later skipped as a duplicate.
    items.Add(new EnumOption(0ul, Localization.GetString("ImageAcquisitionAutoModeText")));
   }
   AddExposureItems(minValue, maxValue, items);
  }

  public static void AddExposureItems(ulong minValue, ulong maxValue, List<EnumOption> items)
  {
   // Adds val only when it is inside minValue..maxValue and not already listed, so the first call
   // for a given value wins.
   Action<ulong, string> add = (ulong val, string key) => {
    if (val <= maxValue && val >= minValue) {
     // ensure it is not already in the list
     if (items.Any(item => (ulong)item.Value == val)) {
      return;
     }

     if (!string.IsNullOrEmpty(key)) {
      items.Add(new EnumOption(val, Localization.GetString(key)));
     } else {
      // Without a key, the label is built from two scaled forms of val. For a maxValue of
      // 500,000,000, secBase is 500 and fastOtherwise is 0.5, giving fastStr "1/2" and slowStr
      // "500".
      double secBase = Convert.ToDouble(val) / (1000 * 1000);
      double fastOtherwise = secBase / (1000);
      string fastStr = string.Empty;
      string slowStr = string.Empty;

      if (fastOtherwise >= 1) {
       fastStr = Math.Round(fastOtherwise).ToString();
      } else {
       fastStr = "1/" + Math.Floor(1 / fastOtherwise).ToString();
      }

      if (secBase >= 1) {
       slowStr = secBase.ToString("###");
      } else {
       slowStr = secBase.ToString("0.###");
      }

      items.Add(new EnumOption(val, Localization.GetString("ExposureVariable") % fastStr % slowStr));
     }
    }
   };

   // maxValue goes first, so a maximum equal to a fixed step shows the built label. minValue goes
   // last, so it is added only when no fixed step equals it.
   add(maxValue, string.Empty);
   add(2ul * 1000 * 1000 * 1000, "Exposure2000000000");
   add(1 * 1000 * 1000 * 1000, "Exposure1000000000");
   add(500 * 1000 * 1000, "Exposure500000000");
   add(250 * 1000 * 1000, "Exposure250000000");
   add(125 * 1000 * 1000, "Exposure125000000");
   add(66667 * 1000, "Exposure66666667");
   add(33333 * 1000, "Exposure33333333");
   add(20 * 1000 * 1000, "Exposure20000000");
   add(16667 * 1000, "Exposure16666667");
   add(10 * 1000 * 1000, "Exposure10000000");
   add(8 * 1000 * 1000, "Exposure8000000");
   add(4 * 1000 * 1000, "Exposure4000000");
   add(2 * 1000 * 1000, "Exposure2000000");
   add(1 * 1000 * 1000, "Exposure1000000");
   add(500 * 1000, "Exposure500000");
   add(250 * 1000, "Exposure250000");
   add(125 * 1000, "Exposure125000");
   add(67 * 1000, "Exposure66667");
   add(33 * 1000, "Exposure33333");
   add(16 * 1000, "Exposure16667");
   add(minValue, string.Empty);
  }
 }
}
