using System.Globalization;
using System.Threading;
using GuiClr.Client.Controls;
using Xunit;

namespace Tests.WinForms
{
    public class SetupControlsTests
    {
        [Fact]
        public void FrameRate_labels_show_two_digits_below_one_a_decimal_below_ten_and_whole_rates_above()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("0.25", FrameRateInfoItemControl.FormatFrameRate(0.25));
                Assert.Equal("7.5", FrameRateInfoItemControl.FormatFrameRate(7.5));
                Assert.Equal("30", FrameRateInfoItemControl.FormatFrameRate(30.0));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }
    }
}
