/*
 * Declares a callback delegate that receives a single TimeRange value.
 */
using EagleCs;

namespace EagleCs
{
	public delegate void TimeRangeHandler(TimeRange timeRange);
}
