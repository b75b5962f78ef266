/*
 * An iris acquisition parameter with int values and string iotas. The base receives "RangedIris",
 * "Open", "Closed" and Int32.MaxValue as the value that stands for auto mode. UpdateItems_ fills
 * the option list: the auto entry when it is allowed, then one entry per integer from minValue to
 * maxValue inclusive. If minValue is greater than maxValue, no numeric entries are added.
 */
using System.Collections.Generic;

using EagleClr;

using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;

namespace GuiClr.Setup {
	public class IrisParameter :
		AcquisitionParameter<int, string, IotaS32, IotaString> {
		public IrisParameter(System.Windows.DependencyObject settings,
			IotaParameterProxy valueProxy, IotaParameterProxy autoProxy,
			bool bAllowAuto)
			: base(settings, valueProxy, autoProxy, bAllowAuto, "RangedIris",
			"Open", "Closed", System.Int32.MaxValue) {
		}

		protected override void UpdateItems_(int minValue, int maxValue,
			bool bAllowAuto, List<EnumOption> items) {
			if (bAllowAuto) {
				// Keyed on Int32.MaxValue, the same auto value that the constructor passes to the
				// base.
				items.Add(new EnumOption(System.Int32.MaxValue,
					Localization.GetString("ImageAcquisitionAutoModeText")));
			}
			for (int ii = minValue; ii <= maxValue; ++ii) {
				// With min 1 and max 3 this adds three options, for 1, 2 and 3, each formatted
				// into the localized iris text.
				string value = Localization.GetString(
					"ImageAcquisitionIrisValue") % ii;
				items.Add(new EnumOption(ii, value));
			}
		}
	}
}
