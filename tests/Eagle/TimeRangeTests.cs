using System;
using EagleCs;
using Xunit;

namespace Tests.Eagle
{
    public class TimeRangeTests
    {
        private static readonly DateTime k_nine = new DateTime(2024, 5, 1, 9, 0, 0);
        private static readonly DateTime k_ten = new DateTime(2024, 5, 1, 10, 0, 0);

        [Fact]
        public void A_range_keeps_its_start_no_later_than_its_end()
        {
            var reversed = new TimeRange(k_ten, k_nine);
            Assert.Equal(k_ten, reversed.StartTime);
            Assert.Equal(k_ten, reversed.EndTime);
            Assert.False(reversed.HasDuration);

            var range = new TimeRange(k_nine, k_ten);
            range.EndTime = k_nine.AddMinutes(-5);
            Assert.Equal(range.EndTime, range.StartTime);
            range.StartTime = k_ten;
            Assert.Equal(k_ten, range.EndTime);
        }

        [Fact]
        public void Ranges_order_by_start_then_end_and_only_the_default_range_is_empty()
        {
            var hour = new TimeRange(k_nine, k_ten);
            var half = new TimeRange(k_nine, k_nine.AddMinutes(30));
            Assert.True(half < hour);
            Assert.True(new TimeRange(k_ten, k_ten) > hour);
            Assert.Equal(TimeSpan.FromHours(1), hour.Duration);

            Assert.True(default(TimeRange).IsEmpty);
            Assert.False((bool)default(TimeRange));
            Assert.True((bool)new TimeRange(k_nine, k_nine));
        }
    }
}
