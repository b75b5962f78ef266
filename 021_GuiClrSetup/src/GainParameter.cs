/*
 * Gain is an acquisition parameter with a float value in which -1 stands for auto. Its choices are
 * an optional Auto entry plus one entry per whole decibel inside the device range, and any entered
 * value is snapped to the nearest of those choices.
 */
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.Setup
{
 public class GainParameter : AcquisitionParameter<float, bool, IotaFloat, IotaBool>
 {
  List<EnumOption> m_items;

  public GainParameter(
   DependencyObject settings,
   IotaParameterProxy valueProxy,
   IotaParameterProxy autoProxy,
   bool bAllowAuto,
   string dependancyPropertyName)
   : base(settings, valueProxy, autoProxy, bAllowAuto, dependancyPropertyName, true, false, -1)
  {
  }

  protected override void UpdateItems_(float minValue, float maxValue, bool bAllowAuto, List<EnumOption> items)
  {
   if (bAllowAuto) {
    items.Add(new EnumOption(-1f, Localization.GetString("ImageAcquisitionAutoModeText")));
   }
   AddGainItems(minValue, maxValue, items);
   m_items = items;
  }

  /// <summary>
  /// On a tie the earlier item is kept, since only a strictly closer one replaces it.
  /// </summary>
  protected override float OnValidate_(float value)
  {
   if (m_items.Count == 0) {
    return value;
   }

   float min = (float)m_items[0].Value;
   for (int i = 1; i < m_items.Count; i++) {
    if (Math.Abs(value - (float)(m_items[i].Value)) < Math.Abs(value - min)) {
     min = (float)m_items[i].Value;
    }
   }

   return min;
  }
  public static void AddGainItems(float minValue, float maxValue, List<EnumOption> items)
  {
   // The range ends are rounded inward to whole dB. For example, a min of 1 and a max of 10 give 0
   // to 20 dB, which is 21 entries from 1.0 up to 10.0.
   double min = Math.Ceiling(20 * Math.Log10(minValue));
   double max = Math.Floor(20 * Math.Log10(maxValue));

   for (double i = min; i <= max; i++) {
    float value = (float)Math.Pow(10, i / 20);
    int dB = (int)Math.Round(i);

    string key = Localization.GetString("ImageAcquisitionGainValue") % dB;

    items.Add(new EnumOption(value, key));
   }
  }

 }
}
